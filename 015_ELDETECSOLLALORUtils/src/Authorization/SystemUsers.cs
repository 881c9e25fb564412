namespace ELDETEC.SOLLALOR.Utils.Authorization
{
    /// <summary>
    /// Klasa hasla do systemowych uzytkownikow aplikacji
    /// </summary>
	public class SystemUsersPassword
	{
		/// <summary>
		/// Has³o dla u¿ytkownika goœæ
		/// </summary>
		public const string GUEST_USER_PASSWORD = "<guest-user-password>";
		/// <summary>
		/// Hasło dla użytkownika BIP
		/// </summary>
		public const string BIP_USER_PASSWORD = "<bip-user-password>";
	}

    /// <summary>
    /// Klasa wspomaga operacje na wbudowanych uzytkownikach systemu
    /// </summary>
	public class SystemUsers
	{
		public const string ADMIN_LOGIN = "Admin";
		public const string GUEST_LOGIN = "Gosc";
        public const string BIP_LOGIN = "BIP";
	}

    /// <summary>
    /// These names are compared exactly in GetDescription, so stored role names should first pass
    /// through GetOriginalName.
    /// </summary>
    public class SystemRoles
    {
        /// <summary>
        /// Nazwa roli - administrator systemowy
        /// </summary>
        public const string SYSADMIN_ROLE = "Administrator systemowy";
        /// <summary>
        /// Nazwa roli - administrator
        /// </summary>
        public const string ADMIN_ROLE = "Administrator";
        /// <summary>
        /// Nazwa roli - edytor
        /// </summary>
        public const string EDITOR_ROLE = "Redaktor";
        /// <summary>
        /// Nazwa roli u¿ytkownika
        /// </summary>
        public const string USER_ROLE = "Użytkownik";
        /// <summary>
        /// Nazwa roli - wszyscy
        /// </summary>
        public const string ALL_ROLE = "Wszyscy";

		/// <summary>
		/// Metoda zwraca standardowe (zdefiniwoane w systemie) nazwy systemowych ról
		/// </summary>
		/// <param name="roleName">Nazwa do przetworzenia</param>
		/// <returns>Standardoweone takie jak w sytemie</returns>
    	public static string GetOriginalName(string roleName)
    	{
			// Null or empty input yields null rather than an exception.
			if (!string.IsNullOrEmpty(roleName))
			{
				// Matching ignores case and surrounding spaces: " redaktor " returns "Redaktor".
				// Case is folded with the current culture, which matters for the Polish letters in
				// these names.
				string role = roleName.Trim().ToUpper();
				if (role == USER_ROLE.ToUpper())
					return USER_ROLE;
				if (role == ADMIN_ROLE.ToUpper())
					return ADMIN_ROLE;
				if (role == SYSADMIN_ROLE.ToUpper())
					return SYSADMIN_ROLE;
				if (role == EDITOR_ROLE.ToUpper())
					return EDITOR_ROLE;
				if (role == ALL_ROLE.ToUpper())
					return ALL_ROLE;
				// Unknown names come back trimmed but with their own casing.
				return roleName.Trim();
			}
    		else
    			return null;
    	}

    	public static string GetDescription(string roleName)
    	{
			if (!string.IsNullOrEmpty(roleName))
			{
				// Exact, case-sensitive match; "redaktor" throws where "Redaktor" succeeds.
				switch (roleName)
				{
					case SYSADMIN_ROLE:
						return "Nieograniczona kontrola za wyjątkiem modyfikowania samego siebie. Administrator systemowy nie może zostać skasowany.";
					case ADMIN_ROLE:
						return "Nieograniczona kontrola za wyjątkiem modyfikowania innych administratorów";
					case EDITOR_ROLE:
						return "Daje możliwość oglądania oraz edytowania dokumentów.";
					case USER_ROLE:
						return "Daje możliwosc oglądania dokumentów";
					case ALL_ROLE:
						return "Zawiera wszystkich użytkownikow aplikacji.";
				}
				// Any name other than the five built-in roles throws rather than returning an
				// empty description.
				throw new System.Exception("Role does not have a description");
			}
			else
				throw new System.Exception("Role is NULL OR Empty");
		}
}
}
