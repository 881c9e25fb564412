/*
 * Serializable named security resource with a description and lists of linked roles and tasks,
 * both null until assigned.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Savant.Security.VO
{
    [Serializable]
    public class ResourceVO
    {
        #region Variables

        public string Name;

        public string Description;

        public List<ResourceToRoleConnectionVO> AssignedRoles = null;

        public List<ResourceToTaskConnectionVO> AssignedTasks = null;

        #endregion
    }
}
