/*
 * Answers permission checks by merging allow and deny bit flags read from database views that link
 * users to tasks, and users to resources through tasks or through roles. Entity, type and task
 * checks query the views on every call with predicate filters built for the current user. Checks
 * by resource name instead read static caches (a resource list with a name index, role rows
 * grouped by resource and key, task rows grouped by resource), each built on first read and
 * guarded by CACHE_LOCK. RefreshForAll drops every cache so the next read reloads it,
 * RefreshForResource reloads a single resource, and a shared timer calls RefreshForAll shortly
 * after each local midnight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.TypedViewClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.GARRIZA.VO.Enums;
using FluorineFx;
using log4net;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.SOLLALOR.Utils.Authorization;
using AppContext = ELDETEC.SOLLALOR.Utils.Authorization.AppContext;
using ELDETEC.Savant.Security.VO;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.Savant.Security.Management;
using System.Timers;
namespace ELDETEC.Savant.Security
{
    /// <summary>
    /// An instance is bound to the user who is logged in when it is constructed, and every filter
    /// it builds restricts rows to that user's Id.
    /// </summary>
    public class Gateway
    {
        public const string ANONYMOUS_USER_DEFAULT_LOGIN = SystemUsers.GUEST_LOGIN;
        /// <summary>
        /// Set by the constructor from the process-wide user cache; CanPerform replaces it with a
        /// fresh database read, so any check run after CanPerform on this instance uses the
        /// reloaded user.
        /// </summary>
        private UserEntity _currentUser;
        /// <summary>
        /// Shared by all instances; this class only adds entries and never removes them, so a user
        /// read once stays cached for the life of the process and is not touched by RefreshForAll.
        /// </summary>
        private static readonly Dictionary<string, UserEntity> USERS = new Dictionary<string, UserEntity>();
        /// <summary>The resource and access caches below are built, read and changed under this lock.</summary>
        private static readonly object CACHE_LOCK = new object();

        public Gateway()
        {
            _currentUser = GetCachedUser(AppContext.CurrentLoggedUserWithoutDomain);

            // The timer field is static, so only an instance constructed while the field is still
            // null creates and starts the timer that every instance shares.
            if (_cacheRefreshTimer == null)
            {
                // Aims the first tick one minute past the next local midnight: if the instance is
                // built at 22:30, midnight is 1.5 h away, so Interval = 5,400,000 + 60,000 =
                // 5,460,000 ms and the tick lands at 00:01.
                var nowPlusOneDay = (new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)).AddDays(1);
                TimeSpan ts = nowPlusOneDay - DateTime.Now;
                _cacheRefreshTimer = new System.Timers.Timer();
                _cacheRefreshTimer.Interval = ts.TotalMilliseconds + 60000;
                _cacheRefreshTimer.Elapsed += new ElapsedEventHandler((s, e) =>
                {
                    RefreshForAll();
                    // The interval is recomputed from the current time after each refresh, so the
                    // next tick again lands about a minute past midnight and does not drift by the
                    // time the refresh took.
                    TimeSpan tsUpd = DateTime.Today.AddDays(1) - DateTime.Now;
                    _cacheRefreshTimer.Interval = tsUpd.TotalMilliseconds + 60000;
                });
                _cacheRefreshTimer.Start();
            }
        }

        /// <summary>The user of this login from the process-wide cache, read from the database and
        /// cached on first use; the cache is read and filled under its lock.</summary>
        private static UserEntity GetCachedUser(string login)
        {
            lock (USERS)
            {
                if (USERS.ContainsKey(login))
                    return USERS[login];
                UserEntity user = GatewayHelpers.GetUserByName(login);
                USERS.Add(login, user);
                return user;
            }
        }

        /// <summary>
        /// Grants for the task named by the current app context: every user-to-task row for that
        /// task and user is merged, and with no rows the result is 0.
        /// </summary>
        public AccessType HasAccess()
        {
            IPredicateExpression accFilter = new PredicateExpression();
            accFilter.AddWithAnd(UserToTaskAccessFields.TaskName == AppContext.CurrentContext);
            accFilter.AddWithAnd(UserToTaskAccessFields.UserToken == _currentUser.Id);

            var res = new UserToTaskAccessTypedView();
            res.Fill(0, null, true, accFilter);

            // Initiate with nothing
            AccessType accessDeny = (AccessType)0;
            AccessType accessAllow = (AccessType)0;

            foreach (UserToTaskAccessRow resRow in res)
            {
                accessDeny |= (AccessType)resRow.DenyType;
                accessAllow |= (AccessType)resRow.AllowType;
            }

            // A deny bit on any row removes that bit even if another row allows it: allow
            // Read|Write with deny Write gives Read.
            return accessAllow & ~accessDeny;
        }

        /// <summary>
        /// Task rights are reduced to allow minus deny first; then role allow bits are added and
        /// role deny bits removed, so a role can restore a bit the task denied and a role deny
        /// overrides everything. Example: task allow Read|Write, deny Write gives Read; role allow
        /// Write gives Read|Write; role deny Read then leaves Write.
        /// </summary>
        public AccessType HasAccess(EntityBase entity)
        {
            var rr = HasAccessToResourceViaRole(ResourceViaRoleFilter(entity));
            var tr = HasAccessToResourceViaTask(ResourceViaTaskFilter(AppContext.CurrentContext, entity));
            AccessType allTask = (tr.Allow & ~tr.Deny);

            AccessType result = allTask;
            result |= rr.Allow;
            result &= ~rr.Deny;
            return result;
        }

        /// <summary>
        /// Same merge as the entity overload, but the rows are matched by resource type Entity and
        /// the type's simple Name.
        /// </summary>
        public AccessType HasAccess(Type type)
        {
            var rr = HasAccessToResourceViaRole(ResourceViaRoleFilter(type));
            var tr = HasAccessToResourceViaTask(ResourceViaTaskFilter(AppContext.CurrentContext, type));
            AccessType allTask = (tr.Allow & ~tr.Deny);

            AccessType result = allTask;
            result |= rr.Allow;
            result &= ~rr.Deny;
            return result;
        }

        /// <summary>
        /// True only when every requested bit is granted: asking for Read|Write when only Read is
        /// granted returns false, and asking for no bits returns true.
        /// </summary>
        public bool HasAccess(string name, AccessType access)
        {
            return (GetAccess(name) & access) == access;
        }

        public bool HasAccess(UserVO user, string name, AccessType access)
        {
            return (HasAccess(user, name) & access) == access;
        }

        /// <summary>
        /// Looks up the given user by login through the user cache and uses only the cached role
        /// rows; task rows are not consulted here.
        /// </summary>
        public AccessType HasAccess(UserVO user, string name)
        {
            UserEntity userEnt = GetCachedUser(user.Login);

            var rr = HasAccessToResourceViaRolePro(userEnt, name);
            AccessType result = (AccessType)0;
            result |= rr.Allow;
            result &= ~rr.Deny;
            return result;
        }

        /// <summary>
        /// Answer for the current user from the cached role rows; an unregistered name yields
        /// Execute|Write|Read through HasAccessToResourceViaRolePro.
        /// </summary>
        public AccessType GetAccess(string name)
        {
            AccessType result = (AccessType)0;

            var rr = HasAccessToResourceViaRolePro(_currentUser, name);

            result |= rr.Allow;
            result &= ~rr.Deny;
            return result;
        }

        /// <summary>
        /// Same merge as HasAccess(EntityBase), except that the task name is passed in instead of
        /// being read from the app context.
        /// </summary>
        public AccessType HasAccess(string taskName, EntityBase entity)
        {
            var rr = HasAccessToResourceViaRole(ResourceViaRoleFilter(entity));
            var tr = HasAccessToResourceViaTask(ResourceViaTaskFilter(taskName, entity));
            AccessType allTask = (tr.Allow & ~tr.Deny);

            AccessType result = allTask;
            result |= rr.Allow;
            result &= ~rr.Deny;
            return result;
        }

        public AccessType HasAccess(string taskName, Type type)
        {
            var rr = HasAccessToResourceViaRole(ResourceViaRoleFilter(type));
            var tr = HasAccessToResourceViaTask(ResourceViaTaskFilter(taskName, type));
            AccessType allTask = (tr.Allow & ~tr.Deny);

            AccessType result = allTask;
            result |= rr.Allow;
            result &= ~rr.Deny;

            return result;
        }

        /// <summary>
        /// Custom string resources checked this way query the views directly and do not read the
        /// static caches that GetAccess uses.
        /// </summary>
        public AccessType HasAccess(string taskName, string customResource)
        {
            var rr = HasAccessToResourceViaRole(ResourceViaRoleFilter(customResource));
            var tr = HasAccessToResourceViaTask(ResourceViaTaskFilter(taskName, customResource));
            AccessType allTask = (tr.Allow & ~tr.Deny);

            AccessType result = allTask;
            result |= rr.Allow;
            result &= ~rr.Deny;

            return result;
        }

        /// <summary>
        /// Unlike HasAccess(), this takes the task name as an argument and rereads the logged-in
        /// user from the database before querying; the merge is the same, allow minus deny over all
        /// matching rows.
        /// </summary>
        public AccessType CanPerform(string name)
        {
            _currentUser = GatewayHelpers.GetUserByName(AppContext.CurrentLoggedUserWithoutDomain);
            IPredicateExpression accFilter = new PredicateExpression();
            accFilter.AddWithAnd(UserToTaskAccessFields.TaskName == name);
            accFilter.AddWithAnd(UserToTaskAccessFields.UserToken == _currentUser.Id);

            var res = new UserToTaskAccessTypedView();
            res.Fill(0, null, true, accFilter);

            // Initiate with nothing
            AccessType accessDeny = (AccessType)0;
            AccessType accessAllow = (AccessType)0;

            foreach (UserToTaskAccessRow resRow in res)
            {
                accessDeny |= (AccessType)resRow.DenyType;
                accessAllow |= (AccessType)resRow.AllowType;
            }
            return accessAllow & ~accessDeny;
        }

        #region cache related
        /// <summary>
        /// Null means not loaded; RefreshForAll sets it back to null, and the next read of
        /// ResourceCache reloads it.
        /// </summary>
        private static List<ResourceVO> _resourceCache;

        private static List<ResourceVO> ResourceCache
        {
            get
            {
                // Loaded on first read from GatewayInfo.GetResources and then kept until a
                // refresh.
                return _resourceCache ?? (_resourceCache = new GatewayInfo().GetResources().ToList());
            }
            set {
                _resourceCache = value;
            }
        }
        /// <summary>
        /// Reading the index under the lock may build both the index and the resource list on first
        /// use.
        /// </summary>
        public static bool IsRegistered(string resource)
        {
            lock (CACHE_LOCK)
            {
                return ResourceCacheIndex.ContainsKey(resource);
            }
        }


        private static Dictionary<string, ResourceVO> _resourceCacheIndex;

        private static Dictionary<string, ResourceVO> ResourceCacheIndex
        {
            get
            {
                // Built only from ResourceCache, so the list and the index must be changed
                // together; Dictionary.Add throws ArgumentException if two resources share a Name.
                if (_resourceCacheIndex == null)
                {
                    _resourceCacheIndex = new Dictionary<string, ResourceVO>();
                    for (int c = 0; c < ResourceCache.Count; c++)
                    {
                        _resourceCacheIndex.Add(ResourceCache[c].Name, ResourceCache[c]);
                    }
                }
                return _resourceCacheIndex;
            }
            set { _resourceCacheIndex = value; }
        }

        /// <summary>
        /// Task rows keyed by ResourceSecondaryId, which holds the resource name for custom string
        /// resources.
        /// </summary>
        private static Dictionary<string, List<UserToResourceViaTaskAccessRow>> _taskPerResource;

        private static Dictionary<string, List<UserToResourceViaTaskAccessRow>> TaskPerResource
        {
            get
            {
                if (_taskPerResource == null)
                {
                    var resViaTask = new UserToResourceViaTaskAccessTypedView();
                    // Fill() is called without a filter, so every row of the view is loaded into
                    // memory.
                    resViaTask.Fill();

                    _taskPerResource = new Dictionary<string, List<UserToResourceViaTaskAccessRow>>();
                    foreach (var el in resViaTask)
                    {
                        if (!_taskPerResource.ContainsKey(el.ResourceSecondaryId))
                        {
                            _taskPerResource.Add(el.ResourceSecondaryId, new List<UserToResourceViaTaskAccessRow>());
                        }
                        _taskPerResource[el.ResourceSecondaryId].Add(el);
                    }
                }
                return _taskPerResource;
            }
            set
            {
                _taskPerResource = value;
            }
        }

        /// <summary>
        /// Outer key is the resource id; inner key joins user token, resource type and resource id,
        /// so one lookup finds one user's rows for one resource.
        /// </summary>
        private static Dictionary<string, Dictionary<string, List<UserToResourceViaRoleAccessRow>>> _fastRolePerResource;

        private static Dictionary<string, Dictionary<string, List<UserToResourceViaRoleAccessRow>>> FastRolePerResource
        {
            get
            {
                if (_fastRolePerResource == null)
                {
                    _fastRolePerResource = new Dictionary<string, Dictionary<string, List<UserToResourceViaRoleAccessRow>>>();
                    var userToResourceViaRoleCache = new UserToResourceViaRoleAccessTypedView();
                    userToResourceViaRoleCache.Fill();
                    // The field is assigned before FillFastRolePerResource runs because that
                    // method writes into the field directly.
                    FillFastRolePerResource(userToResourceViaRoleCache);
                }
                return _fastRolePerResource;
            }
            set
            {
                _fastRolePerResource = value;
            }
        }

        /// <summary>
        /// Appends rows to existing lists and does not clear them first, so RefreshForResource
        /// removes a resource's entry before refilling it, which keeps the same rows from being
        /// added twice.
        /// </summary>
        static void FillFastRolePerResource(UserToResourceViaRoleAccessTypedView userToResourceViaRoleCache)
        {
            foreach (var el in userToResourceViaRoleCache)
            {
                if (!_fastRolePerResource.ContainsKey(el.ResourceSecondaryId))
                {
                    _fastRolePerResource.Add(el.ResourceSecondaryId, new Dictionary<string, List<UserToResourceViaRoleAccessRow>>());
                }
                // User token 42, type "CustomString" and resource "Orders" give
                // "42CustomStringOrders"; the lookup in HasAccessToResourceViaRolePro must build
                // its key in exactly this order.
                var keyForLocalDictionary = el.UserToken.ToString() + el.ResourceType + el.ResourceSecondaryId;
                if (!_fastRolePerResource[el.ResourceSecondaryId].ContainsKey(keyForLocalDictionary))
                {
                    _fastRolePerResource[el.ResourceSecondaryId].Add(keyForLocalDictionary, new List<UserToResourceViaRoleAccessRow>());
                }
                _fastRolePerResource[el.ResourceSecondaryId][keyForLocalDictionary].Add(el);
            }
        }

        /// <summary>
        /// Results come in this order: a name that is not registered gets Execute|Write|Read with
        /// no deny; a registered name with no cached role rows gets 0/0; a null user gets Read
        /// allowed and all three bits denied, which nets to 0; otherwise the user's rows are
        /// merged.
        /// </summary>
        private AccessInfo HasAccessToResourceViaRolePro(UserEntity user, string name)
        {
            if (!IsRegistered(name))
            {
                // Nobody cares about this resource, just let it go without checking
                return new AccessInfo()
                {
                    Allow = AccessType.Execute | AccessType.Write | AccessType.Read,
                    Deny = (AccessType)0
                };
            }

            // Buf gets all authorization ROWS
            List<UserToResourceViaRoleAccessRow> buf = new List<UserToResourceViaRoleAccessRow>();

            // Look for security reources by name
            lock (CACHE_LOCK)
            {
                // The lookup runs under the lock so that a concurrent refresh cannot set the maps
                // to null while they are being read.
                if (FastRolePerResource.ContainsKey(name))
                {
                    // If we have user to filter
                    if (user != null)
                    {
                        // Only CustomString role rows match this key, so role grants on entity or
                        // object resources never count here.
                        var key = user.Id.ToString() + ResourceType.CustomString.ToString() + name;
                        if (FastRolePerResource[name].ContainsKey(key))
                        {
                            buf.AddRange(FastRolePerResource[name][key]);
                        }
                    }
                    else
                    {
                        // Usefull when we are testing access only
                        return new AccessInfo()
                        {
                            Allow = AccessType.Read,
                            Deny = AccessType.Execute | AccessType.Write | AccessType.Read,
                        };
                    }
                }
                else
                {
                    // Resource is not in a cache, so no roles is assigned
                    return new AccessInfo()
                    {
                        Allow = (AccessType)0,
                        Deny = (AccessType)0,
                    };
                }
            }

            // The matching rows were copied into buf while the lock was held, so this merge runs
            // without it.
            AccessType deny = (AccessType)0;
            AccessType allow = (AccessType)0;

            // Go around all the ROWS
            foreach (var row in buf)
            {
                // And merge them with denies ORed and allows ORed
                deny = deny | (AccessType)row.DenyType;
                allow = allow | (AccessType)row.AllowType;
            }

            return new AccessInfo()
            {
                Allow = allow,
                Deny = deny
            };
        }
        /// <summary>
        /// Only clears the cache fields; the database is read again lazily, on the first access
        /// after the clear.
        /// </summary>
        public static void RefreshForAll()
        {
            lock (CACHE_LOCK)
            {
                TaskPerResource = null;
                ResourceCache = null;
                ResourceCacheIndex = null;
                FastRolePerResource = null;
            }
        }

        /// <summary>
        /// Drops the cached rows for one resource, reloads only that resource's CustomString rows,
        /// then brings its registration in line with the database.
        /// </summary>
        public static void RefreshForResource(string resource)
        {
            lock (CACHE_LOCK)
            {
                // If a full refresh has just cleared the caches, this read first rebuilds the
                // whole role cache from the database.
                if (FastRolePerResource.ContainsKey(resource))
                {
                    FastRolePerResource.Remove(resource);
                }

                if (TaskPerResource.ContainsKey(resource))
                {
                    TaskPerResource.Remove(resource);
                }

                IPredicateExpression accFilter1 = new PredicateExpression();
                accFilter1.AddWithAnd(UserToResourceViaTaskAccessFields.ResourceType == ResourceType.CustomString.ToString());
                accFilter1.AddWithAnd(UserToResourceViaTaskAccessFields.ResourceSecondaryId == resource);

                IPredicateExpression accFilter2 = new PredicateExpression();
                accFilter2.AddWithAnd(UserToResourceViaRoleAccessFields.ResourceType == ResourceType.CustomString.ToString());
                accFilter2.AddWithAnd(UserToResourceViaRoleAccessFields.ResourceSecondaryId == resource);


                var userToResourceViaRoleCache = new UserToResourceViaRoleAccessTypedView();
                // The per-call checks pass true as the third Fill argument, while these reloads
                // pass false.
                userToResourceViaRoleCache.Fill(0, null, false, accFilter2);

                var resViaTask = new UserToResourceViaTaskAccessTypedView();
                resViaTask.Fill(0, null, false, accFilter1);

                // The resource's entry was removed above, so this adds fresh lists instead of
                // appending to stale ones.
                FillFastRolePerResource(userToResourceViaRoleCache);

                foreach (var el in resViaTask)
                {
                    if (!TaskPerResource.ContainsKey(el.ResourceSecondaryId))
                    {
                        TaskPerResource.Add(el.ResourceSecondaryId, new List<UserToResourceViaTaskAccessRow>());
                    }
                    TaskPerResource[el.ResourceSecondaryId].Add(el);
                }

                // If res exist add it
                if (GatewayHelpers.GetResourceBy(resource) != null)
                {
                    if (!IsRegistered(resource))
                    {
                        var res = new ResourceVO() { Name = resource };
                        ResourceCache.Add(res);
                        ResourceCacheIndex.Add(res.Name, res);
                    }
                }
                else
                {
                    // If res does not exist, remove Cache
                    if (IsRegistered(resource))
                    {
                        ResourceCache.Remove(ResourceCacheIndex[resource]);
                        ResourceCacheIndex.Remove(resource);
                    }
                }

            }
        }

        // for timer
        private static System.Timers.Timer _cacheRefreshTimer;

        #endregion

        #region filters related


        /// <summary>
        /// Queries the view on every call with no caching; with no matching rows both Allow and
        /// Deny are 0.
        /// </summary>
        private AccessInfo HasAccessToResourceViaTask(IPredicateExpression filter)
        {

            var res = new UserToResourceViaTaskAccessTypedView();
            res.Fill(0, null, true, filter);

            AccessType accessDeny = (AccessType)0;
            AccessType accessAllow = (AccessType)0;

            foreach (UserToResourceViaTaskAccessRow resRow in res)
            {
                accessDeny |= (AccessType)resRow.DenyType;
                accessAllow |= (AccessType)resRow.AllowType;
            }
            return new AccessInfo()
            {
                Allow = accessAllow,
                Deny = accessDeny
            };
        }

        /// <summary>
        /// Same as the task version but reads the role view; callers then apply its Allow and Deny
        /// after the task result.
        /// </summary>
        private AccessInfo HasAccessToResourceViaRole(IPredicateExpression filter)
        {

            var res = new UserToResourceViaRoleAccessTypedView();
            res.Fill(0, null, true, filter);

            AccessType accessDeny = (AccessType)0;
            AccessType accessAllow = (AccessType)0;

            foreach (UserToResourceViaRoleAccessRow resRow in res)
            {
                accessDeny |= (AccessType)resRow.DenyType;
                accessAllow |= (AccessType)resRow.AllowType;
            }
            return new AccessInfo()
            {
                Allow = accessAllow,
                Deny = accessDeny
            };
        }


        /// <summary>
        /// All filter builders restrict rows to the current user's Id; custom string resources are
        /// matched by type CustomString with the name as secondary id.
        /// </summary>
        private IPredicateExpression ResourceViaTaskFilter(string taskName, string customResource)
        {
            IPredicateExpression tFilter = new PredicateExpression();
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.TaskName == taskName);
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.UserToken == _currentUser.Id);
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.ResourceType == ResourceType.CustomString.ToString());
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.ResourceSecondaryId == customResource);
            return tFilter;
        }

        private IPredicateExpression ResourceViaRoleFilter(string customResource)
        {
            IPredicateExpression tFilter = new PredicateExpression();
            tFilter.AddWithAnd(UserToResourceViaRoleAccessFields.UserToken == _currentUser.Id);
            tFilter.AddWithAnd(UserToResourceViaRoleAccessFields.ResourceType == ResourceType.CustomString.ToString());
            tFilter.AddWithAnd(UserToResourceViaRoleAccessFields.ResourceSecondaryId == customResource);
            return tFilter;
        }

        /// <summary>
        /// Matches rows of resource type Entity whose secondary id is the type's simple Name, for
        /// the current user.
        /// </summary>
        private IPredicateExpression ResourceViaTaskFilter(string taskName, Type type)
        {
            IPredicateExpression tFilter = new PredicateExpression();
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.UserToken == _currentUser.Id);
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.ResourceType == ResourceType.Entity.ToString());
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.ResourceSecondaryId == type.Name);
            return tFilter;
        }

        private IPredicateExpression ResourceViaRoleFilter(Type type)
        {
            IPredicateExpression tFilter = new PredicateExpression();
            tFilter.AddWithAnd(UserToResourceViaRoleAccessFields.UserToken == _currentUser.Id);
            tFilter.AddWithAnd(UserToResourceViaRoleAccessFields.ResourceType == ResourceType.Entity.ToString());
            tFilter.AddWithAnd(UserToResourceViaRoleAccessFields.ResourceSecondaryId == type.Name);
            return tFilter;
        }

        /// <summary>
        /// An entity row must match both its string form as secondary id and its ObjectID as
        /// primary id.
        /// </summary>
        private IPredicateExpression ResourceViaTaskFilter(string taskName, EntityBase entity)
        {

            IPredicateExpression tFilter = new PredicateExpression();
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.TaskName == taskName);
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.UserToken == _currentUser.Id);
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.ResourceType == ResourceType.CustomObject.ToString());
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.ResourceSecondaryId == entity.ToString());
            tFilter.AddWithAnd(UserToResourceViaTaskAccessFields.ResourcePrimaryId == entity.ObjectID);
            return tFilter;
        }

        private IPredicateExpression ResourceViaRoleFilter(EntityBase entity)
        {

            IPredicateExpression tFilter = new PredicateExpression();
            tFilter.AddWithAnd(UserToResourceViaRoleAccessFields.UserToken == _currentUser.Id);
            tFilter.AddWithAnd(UserToResourceViaRoleAccessFields.ResourceType == ResourceType.CustomObject.ToString());
            tFilter.AddWithAnd(UserToResourceViaRoleAccessFields.ResourceSecondaryId == entity.ToString());
            tFilter.AddWithAnd(UserToResourceViaRoleAccessFields.ResourcePrimaryId == entity.ObjectID);
            return tFilter;
        }

        #endregion


        /// <summary>
        /// Builds a temporary resource from the given group grants, evaluates the current user
        /// against it by name, then unregisters it; a null or empty list throws ArgumentException
        /// before anything is registered.
        /// </summary>
        public bool TestAccess(List<AccessVO> accessList, AccessType accessType)
        {
            if (accessList == null || accessList.Count == 0)
                throw new ArgumentException("Access list is NULL or EMPTY");

            GatewayEditor ge = new GatewayEditor();

            // Unregistering first clears any TEST_TEMP left from an earlier run before the new
            // role assignments are added.
            ge.UnregisterResource("TEST_TEMP");
            ge.RegisterResource("TEST_TEMP");
            foreach (AccessVO access in accessList)
            {
                ge.AssignRoleToResource("TEST_TEMP", access.Group, access.Allow, access.Deny);
            }

            bool hasAccess = HasAccess("TEST_TEMP", accessType);

            ge.UnregisterResource("TEST_TEMP");
            return hasAccess;

        }

        /// <summary>
        /// Pair of merged flag sets; callers combine them as Allow with the Deny bits removed.
        /// ToString gives text such as "Allow[Read], Deny[Write]".
        /// </summary>
        private class AccessInfo
        {
            public AccessType Allow { get; set; }

            public AccessType Deny { get; set; }

            public override string ToString()
            {
                return "Allow[" + Allow.ToString() + "], Deny[" + Deny.ToString() + "]";
            }
        }
    }
}
