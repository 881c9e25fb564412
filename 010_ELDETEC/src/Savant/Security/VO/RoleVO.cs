/*
 * Serializable role with a name, description and type, plus lists of linked users, resources and
 * tasks.
 */
using System;
using System.Collections.Generic;
using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.Savant.Security.VO
{
    [Serializable]
    public class RoleVO
    {
        #region variables

        public string Name;

        public string Description;

        public RoleTypes RoleType;

        public List<RoleToUserConnectionVO> AssignedUsers = null;

        public List<RoleToResourceConnectionVO> AssignedResources = null;

        public List<RoleToTaskConnectionVO> AssignedTasks = null;

        #endregion variables

        #region constructor

        public RoleVO()
        { }

        /// <summary>
        /// Copies only name, description and type from the database entity, and the link lists stay
        /// null. The entity's Type is cast directly to RoleTypes, so an unlisted number keeps its
        /// raw value, and a null entity throws.
        /// </summary>
        public RoleVO(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.RoleEntity roleEntity)
        {
            Name = roleEntity.Name;
            Description = roleEntity.Description;
            RoleType = (RoleTypes)roleEntity.Type;
        }

        #endregion constructor
    }
}
