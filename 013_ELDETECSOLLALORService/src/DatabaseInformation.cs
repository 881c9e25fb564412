using System.Data;
using System.Data.SqlClient;
using ELDETEC.SOLLALOR.Service.Initialization;

namespace ELDETEC.SOLLALOR.Service
{
    /// <summary>
    /// Static class containing information about database (ie. current database size)
    /// </summary>
    public static class DatabaseInformation
    {
        ///<summary>
        ///value 10 indicating that less than 10% of database space is free
        ///</summary>
        public const int DATABASE_SPACE_ENDS_WARNING = 10;

        /// <summary>
		/// Maxymalny rozmiar bazy danych dla swersji SQL Server 2008 R2
		/// </summary>
        private const double SQL_SERVER_2008_R2_MAX_DATABASE_SIZE = 10240d;

        /// <summary>
		/// Maxymalny rozmiar bazy danych dla swersji SQL Server 2005
		/// </summary>
        private const double SQL_SERVER_2005_MAX_DATABASE_SIZE = 4096d;
        
        /// <summary>
        /// Wersja 'Express'
        /// </summary>
        private const string EXPRESS_EDITION = "Express Edition";

		/// <summary>
		/// Najwyzsza wersja silnika bazodanowego dostepna jako darmowa (MSSQL 2008, 10.50.4000) [Major, Minor, Build]
		/// </summary>
        private static readonly int[] SQL_SERVER_2008_R2 = {10, 50, 4000};

        public const UnitSpace UNIT = UnitSpace.MB;

        /// <summary>
        /// Obiekt do logowania
        /// </summary>
        private static log4net.ILog _logger;

        private static log4net.ILog Logger
		{
			get
			{
				if (_logger == null)
				{
					_logger = log4net.LogManager.GetLogger(typeof(Modules.Files));
				}
				return _logger;
			}
		}

        public static double DatabaseCurrentSize
        {
            get
            {
                RefreshDatabaseInformation();

                // double.MinValue marks "never read"; if the refresh above could not set the value
                // (for example the query threw and the error was only logged), Init is tried once
                // more. After a failed refresh the value is still the one from the last successful
                // read.
                if (_databaseCurrentSize.Equals(double.MinValue))
                    Init();

                return _databaseCurrentSize;
            }
            private set
            {
                _databaseCurrentSize = value;
            }
        }

        /// <summary>
        /// rozmiar aktualny reprezentowany w wybranej jednostce
        /// </summary>
        private static double _databaseCurrentSize = double.MinValue;

        public static double DatabaseMaxSize
        {
            get
            {
                RefreshDatabaseInformation();

                // A non-Express server sets this to double.MaxValue, and an unknown version or
                // edition leaves it at double.MinValue, so callers must expect either extreme.
                if (_databaseMaxSize.Equals(double.MinValue))
                    Init();

                return _databaseMaxSize;
            }
            private set
            {
                _databaseMaxSize = value;
            }
        }

        /// <summary>
        /// rozmiar maksymalny reprezentowany w wybranej jednostce
        /// </summary>
        private static double _databaseMaxSize = double.MinValue;


        public static double DatabaseFreeSpace
        {
            get
            {
                RefreshDatabaseInformation();

                // Each property read here runs its own refresh, so one read of this property
                // queries the server three times. Current and max may come from different
                // refreshes.
                if (DatabaseMaxSize.Equals(double.MinValue) || DatabaseCurrentSize.Equals(double.MinValue))
                    Init();

                // Example: max 10240 MB and current 2560 MB give 7680 MB free. With a non-Express
                // max of double.MaxValue the result stays near double.MaxValue.
                _databaseFreeSpace = DatabaseMaxSize - DatabaseCurrentSize;
                return _databaseFreeSpace;
            }
        }

        /// <summary>
        /// rozmiar wolny reprezentowany w wybranej jednostce
        /// </summary>
        private static double _databaseFreeSpace = double.MinValue;

        public static double DatabasePercentageFreeSpace
        {
            get
            {
                RefreshDatabaseInformation();
                if (DatabaseMaxSize.Equals(double.MinValue) || DatabaseFreeSpace.Equals(double.MinValue))
                    Init();

                // Example: 7680 / 10240 * 100 = 75. It is compared against
                // DATABASE_SPACE_ENDS_WARNING (10). A max of double.MaxValue gives about 100; a
                // max of 0 would give infinity or NaN.
                _databasePercentageFreeSpace = ((DatabaseFreeSpace/DatabaseMaxSize)*100);
                return _databasePercentageFreeSpace;

            }
        }

        /// <summary>
        /// procentowy rozmiar wolne reprezentowany w wybranej jednostce
        /// </summary>
        private static double _databasePercentageFreeSpace = double.MinValue;

        /// <summary>
        /// Inicjalizacja i wypełnienie danymi
        /// </summary>
        private static void Init()
        {
            // Current size comes first, then max. Each step catches and logs its own errors, so a
            // failure in one does not stop the other.
            GetDatabaseCurrentSize();
            GetDatabaseMaxSize();
        }

        /// <summary>
        /// Wypelnia statyczne pole o aktualnym rozmiarze bazy danych
        /// </summary>
        private static void GetDatabaseCurrentSize()
        {
            try
            {
                Logger.Debug("IN > DatabaseInformation.GetDatabaseCurentSize()");

                using (SqlConnection oConn = new SqlConnection(Initializer.ConnectionString))
                {
                    // sp_helpdb with a database name returns two result sets: database info, then
                    // one row per file.
                    var oComm = new SqlCommand("sp_helpdb", oConn);

                    //pobranie parametru "name" o nazwie wartosu nabytej z obiektu reprezentującego polączenie
                    SqlParameter oParam = new SqlParameter("dbname", oConn.Database);
                    oComm.Parameters.Add(oParam);

                    oComm.CommandType = CommandType.StoredProcedure;
                    oConn.Open();

                    // If the file result set is empty, size stays "" and sizeArray[1] throws. The
                    // catch below then leaves the previous size in place.
                    using (SqlDataReader oRdr = oComm.ExecuteReader(CommandBehavior.Default))
                    {
                        string size = "";

                        //pobranie z 2giego rekordu -> rekord 2gi zwirca rozmairy bazy danych
                        oRdr.NextResult();

                        // The sizes of the data file rows are converted to MB and added together.
                        // Log files do not count toward the database size limit.
                        double totalSize = 0;
                        while (oRdr.Read())
                        {
                            size = oRdr["size"].ToString();
                            if (oRdr["usage"].ToString().Trim() == "log only")
                                continue;
                            // Example: "8192 KB" becomes 8192 / 1024 = 8 MB, if UnitSpace orders units
                            // with MB at a lower index than KB.
                            var rowSizeArray = size.Split(new char[] { ' ' });
                            double rowSizeValue;
                            double.TryParse(rowSizeArray[0], out rowSizeValue);
                            var rowUnit = (UnitSpace)System.Enum.Parse(typeof(UnitSpace), rowSizeArray[1]);
                            totalSize += RecalculateValueBetweenUnits(rowSizeValue, rowUnit, UnitSpace.MB);
                        }

                        //pobranie rozmiaru bazy danych
                        var sizeArray = size.Split(new char[] { ' ' });

                        double sizeValue;
                        // A failed parse leaves sizeValue at 0.
                        double.TryParse(sizeArray[0], out sizeValue);
                        string unit = sizeArray[1];

                        //powinno zwrocic MB
                        var dbUnit = (UnitSpace)System.Enum.Parse(typeof(UnitSpace), unit);

                        DatabaseCurrentSize = totalSize;
                    }
                }

                Logger.Debug("OUT > DatabaseInformation.GetDatabaseCurrentSize()");
            }
            catch (System.Exception ex)
            {
                Logger.Error("ERROR > DatabaseInformation.GetDatabaseCurrentSize() " + ex.Message);
            }
        }

        /// <summary>
        /// wypełnia statyczne pole o maksymalnym rozmiarze bazy danych
        /// </summary>
        private static void GetDatabaseMaxSize()
        {
            try
            {
                Logger.Debug("IN > DatabaseInformation.GetDatabaseMaxSize()");

				//wersa nie jest podana - nie da sie rozpoznac
                if (string.IsNullOrEmpty(ServerInformation.Version)) return;

				//wyadnia nie jest obsługiwana - nie da się rozpoznac
				if (string.IsNullOrEmpty(ServerInformation.Edition)) return;

                // Only Express editions are capped. The version check below compares the parts in
                // order, major, then minor, then build, against 10.50.4000.
                if (ServerInformation.Edition.Contains(EXPRESS_EDITION))
                {
                    //np. Microsoft SQL Server 2005 - 9.00.3042.00 (Intel X86)...
                    string[] values = ServerInformation.Version.Split(new char[] { '.' });
                    
					// int.Parse throws on non-numeric parts; the catch logs the error and the max
					// size keeps its previous value.
					if (values.Length >= 3)
					{
                        //rozpoznanie wersji serwera i ustawienie maksymalnego rozmiaru bazy danych
					    //Wersja - 9.00.3042.00
                        if (int.Parse(values[0]) > SQL_SERVER_2008_R2[0])
                            DatabaseMaxSize = SQL_SERVER_2008_R2_MAX_DATABASE_SIZE;

					    //9.00.3042.00
                        else if (int.Parse(values[0]) < SQL_SERVER_2008_R2[0])
                            DatabaseMaxSize = SQL_SERVER_2005_MAX_DATABASE_SIZE;

					    //9.00.3042.00
                        else if (int.Parse(values[1]) < SQL_SERVER_2008_R2[1])
                            DatabaseMaxSize = SQL_SERVER_2005_MAX_DATABASE_SIZE;

					    //9.50.3042.00
                        else if (int.Parse(values[1]) > SQL_SERVER_2008_R2[1])
                            DatabaseMaxSize = SQL_SERVER_2008_R2_MAX_DATABASE_SIZE;

					    //9.50.3542.00
                        else if (int.Parse(values[2]) < SQL_SERVER_2008_R2[2])
                            DatabaseMaxSize = SQL_SERVER_2005_MAX_DATABASE_SIZE;

					    //9.50.4042.00
                        else
                            DatabaseMaxSize = SQL_SERVER_2008_R2_MAX_DATABASE_SIZE;
					}
                }
                else
                {
                    //maksymalna dostepna wartosc
                    DatabaseMaxSize = double.MaxValue;
                }

                Logger.Debug("OUT > DatabaseInformation.GetDatabaseMaxSize()");
            }
            catch (System.Exception ex)
            {
                Logger.Error("ERROR > DatabaseInformation.GetDatabaseMaxSize() " + ex.Message);
            }
        }

        /// <summary>
        /// Odświeżanie wszystkich właściwości statycznych związanych z rozmiarem bazy
        /// </summary>                        
        public static void RefreshDatabaseInformation()
        {
            Init();
        }

        /// <summary>
        /// Przelicza wartość z jedngo typu jednostki na inną
        /// </summary>
        /// <param name="inputValue">starą wartość</param>
        /// <param name="inputUnit">typ starej jednostki</param>
        /// <param name="outputUnit">typ docelowej jednostki</param>
        /// <returns>przeliczoną wartość</returns>        
        public static double RecalculateValueBetweenUnits(double inputValue, UnitSpace inputUnit, UnitSpace outputUnit)
        {
            Logger.Debug("IN > DatabaseInformation.RecalculateValueBetweenUnits()");

            //powinno się zmieścić w double
            double outputValue = inputValue;

            int inputUnitIndex = (int)inputUnit;
            int outputUnitIndex = (int)outputUnit;

            //przelicz z mniejszej na większą jednostkę
            if (inputUnitIndex - outputUnitIndex > 0)
            {
                // A positive index difference means each step multiplies by 1024. Example: a
                // difference of 2 turns 3 into 3 * 1024 * 1024.
                for (int i = 0; i < (inputUnitIndex - outputUnitIndex); i++)
                {
                    outputValue = outputValue * 1024;
                }
            }
                //przelicz z większej na mniejszą jednostkę
            else if (inputUnitIndex - outputUnitIndex < 0)
            {
                // The counter runs down to the negative difference, so the loop runs |difference|
                // times, dividing by 1024 each time.
                for (int i = 0; i > (inputUnitIndex - outputUnitIndex); i--)
                {
                    outputValue = outputValue / 1024;
                }
            }

            Logger.Debug("OUT > DatabaseInformation.RecalculateValueBetweenUnits()");

            return outputValue;
        }
    }
}
