/*
 * Serializable named task with a description and lists of linked resources and roles, both null
 * until assigned.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Savant.Security.VO
{
    [Serializable]
    public class TaskVO
    {
        #region Variables

        public string Name;

        public string Description;

        public List<TaskToResourceConnectionVO> AssignedResources = null;

        public List<TaskToRoleConnectionVO> AssignedRoles = null;

        #endregion Variables
    }
}
