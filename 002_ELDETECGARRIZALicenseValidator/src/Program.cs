/*
 * Checks whether the license.xml in a given directory allows a given version, and reports the
 * result as the process exit code. Main removes the optional -d flag, shows help when there are no
 * arguments or only -h or -?, and otherwise expects exactly three arguments: -clv, a version and a
 * directory. Return sets the code and prints it. In debug mode, Return and the error handler also
 * wait for a key. Codes: 0 allowed, -2100 refused, -2200 bad arguments, -2300 no license file,
 * -2400 read error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Savant.Globals.VO.Unique;
using ELDETEC.Savant.LicenseReader;
using System.IO;
using ELDETEC.SOLLALOR.Utils;

namespace ELDETEC.GARRIZA.LicenseValidator
{
	internal class Program
	{
		/// <summary>
		/// Set only by -d. Both Return and the catch block read it.
		/// </summary>
		private static bool _isDebugMode = false;

		private static void Main(string[] args)
		{
			// Możliwy parametr, pomocny jedynie dla deweloperów - w celu włączenia dodatkowych komunikatów
			if ( args.Contains("-d") )
			{
				_isDebugMode = true;

				var alist = new List<string>(args);
				alist.Remove("-d");
				args = alist.ToArray();
			}

			if (args == null || args.Length == 0 || (args.Length == 1 && (args[0] == "-h" || args[0] == "-?")))
			{
				Console.WriteLine("Pomoc dla programu ELDETEC.GARRIZA.LicenseValidator:");
				Console.WriteLine();
				Console.WriteLine("> -? lub -h               : pomoc");
				Console.WriteLine();
				Console.WriteLine("> -d                      : tryb debug - po wykonaniu programu trzeba nacisnąć klawisz - można zobaczyć wynik działania programu");
				Console.WriteLine();
				Console.WriteLine("> -clv Version LicenseDir : sprawdzenie czy licencja obejmuje podaną wersję. " +
					"'Version' to parametr zawierający wersję, którą chcemy sprawdzić np. 2.5.2. 'LicenseDir' to parametr ze ścieżką do katalogu, w którym jest ");
				Console.WriteLine();
				Console.WriteLine("...Naciśnij dowolny klawisz...");
				Console.ReadKey();
				return;
			}

			if (args.Length == 3)
			{
				// clv - check license version
				var fromParameter = GetTextAfterText("-clv", args);
				if (!string.IsNullOrEmpty(fromParameter))
				{
					// The directory is the argument after the version text, so "-clv 2.5.2 C:\lic"
					// gives "C:\lic".
					var fromParameterDir = GetTextAfterText(fromParameter, args);

					var arrayForVersion = fromParameter.Split('.');
					if (arrayForVersion != null && arrayForVersion.Length >= 3 && !string.IsNullOrEmpty(fromParameterDir) && Directory.Exists(fromParameterDir))
					{
						// Mam 3, a nie mniej składowych wersji - a więc OK. Sprawdźmy licencję
						string licenseFilePath = Path.Combine(fromParameterDir, "license.xml");
						if (!File.Exists(licenseFilePath))
						{
							Return(-2300);
							return;
						}

						var version = new Version(Convert.ToInt32(arrayForVersion[0]), Convert.ToInt32(arrayForVersion[1]), Convert.ToInt32(arrayForVersion[2]));

						try
						{
							License license = Reader<License>.GetLicense(licenseFilePath);

							if ( LicenseUtils.CanInstallOrUseNewVersion(version, license.ExpirationLocalDate) )
							{
								Return(0);
								return;
							}
							
							Return(-2100);
						}
						catch (Exception exc)
						{
							if ( _isDebugMode )
							{
								Console.WriteLine("!!! Błąd odczytu licencji !!!");
								Console.WriteLine(exc.Message);
								Console.WriteLine(exc.StackTrace);
							}

							Return(-2400);
						}
						return;
					}
				}
			}

			// Reached for any argument count other than three, a missing -clv, fewer than three
			// version parts, or a missing directory.
			Return(-2200);
		}

		/// <summary>
		/// Returns the element after the first match, or null when there is no match or the match
		/// is the last element.
		/// </summary>
		private static string GetTextAfterText(string textBefore, string[] tableOfTexts)
		{
			if (tableOfTexts.Contains(textBefore))
			{
				var indexOfText = tableOfTexts.ToList().IndexOf(textBefore);
				if (indexOfText < tableOfTexts.Length - 1)
					return tableOfTexts[indexOfText + 1];
			}

			return null;
		}

		private static void Return(int code)
		{
			// Only sets the exit code and does not stop the process, so every caller returns right
			// after calling this.
			Environment.ExitCode = code;
			Console.WriteLine("Exit code: " + code);
			if (_isDebugMode)
			{
				Console.Write("\r\n\r\n... Naciśnij dowolny klawisz ...");
				Console.ReadKey();
			}
		}
	}
}
