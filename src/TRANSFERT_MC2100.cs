/*
 * Keeps application settings as key=value pairs in a static dictionary that lives for the whole
 * process. The dictionary is loaded from an INI-style file beside the executable. Properties read
 * from it and fall back to defaults, which they also store in it. Saving first merges in keys
 * found only on disk, then rewrites the whole file. getInstance must run before any settings are
 * used, because it sets the file directory before the constructor loads the file. A base form
 * class is also declared, carrying static flags shared by every form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using Transfert_MC2100.UI;

namespace Transfert_MC2100.UI
{
	#region ParametersEntity
	public class ParametersEntity
	{
		#region Attributes
		protected static string ParamPath = ".\\";
		/// <summary>
		/// Static, so every access goes through one dictionary whatever reads it; keys are the C_
		/// constants below or any other key present in the file.
		/// </summary>
		protected static Dictionary<string, string> dat_Definitions = new Dictionary<string, string>();
		protected const string C_RepertoireRecoitdesTerminaux = "RepertoireRecoitdesTerminaux";
		protected const string C_RepertoireEnvoiVersTerminal  = "RepertoireEnvoiVersTerminal";
		protected const string C_EffacementAuto  = "EffacementAuto";
		protected const string C_TimeoutCopieCEms  = "TimeoutCopieCEms";
		protected const string C_MessageAValider = "MessageAValider";

		/// <summary>
		/// Initialisation des parametres
		/// </summary>
		protected string FicNameIni = "Application.ini";
	
		#endregion Attributes
		
		#region Constructor
		
		private ParametersEntity()
		{
			loadParameters();
		}

		private static ParametersEntity instance = null;
		/// <summary>
		/// ParamPath is set before construction because the constructor's loadParameters reads the
		/// file from it; if the executable's directory cannot be found, the relative ".\\" stays in
		/// use.
		/// </summary>
		public static ParametersEntity getInstance()
		{
			if (instance == null)
			{
				try
				{
					ParamPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\";
				}
				catch (Exception)
				{

				}
				instance = new ParametersEntity();
			}
			return instance;
		}
		#endregion Constructor
		#region Property

		

		public string RepertoireRecoitdesTerminaux
		{
			get
			{
				string key = C_RepertoireRecoitdesTerminaux;
				string sValue;
				// A missing key throws from the indexer; the catch stores the default so the next
				// saveParameters writes it to the file.
				try
				{
					sValue = dat_Definitions[key];
				}
				catch (Exception)
				{
					sValue = "C:\\MOTOROLA\\DUMT";
					dat_Definitions[key] = sValue;
				}
				return dat_Definitions[key];
			}
			set
			{
				dat_Definitions[C_RepertoireRecoitdesTerminaux] = value;
			}
		}

		public string RepertoireEnvoiVersTerminal
		{
			get
			{
				string key = C_RepertoireEnvoiVersTerminal;
				string sValue;
				try
				{
					sValue = dat_Definitions[key];
				}
				catch (Exception)
				{
					sValue = "C:\\MOTOROLA\\VERSMT";
					dat_Definitions[key] = sValue;
				}
				return dat_Definitions[key];
			}
			set
			{
				dat_Definitions[C_RepertoireEnvoiVersTerminal] = value;
			}
		}

		public string EffacementAuto
		{
			get
			{
				string key = C_EffacementAuto;
				string sValue;
				try
				{
					sValue = dat_Definitions[key];
				}
				catch (Exception)
				{
					sValue = "NON";
					dat_Definitions[key] = sValue;
				}
				return dat_Definitions[key];
			}
			set
			{
				dat_Definitions[C_EffacementAuto] = value;
			}
		}


		public string MessageAValider
		{
			get
			{
				string key = C_MessageAValider;
				string sValue;
				try
				{
					sValue = dat_Definitions[key];
				}
				catch (Exception)
				{
					sValue = "NON";
					dat_Definitions[key] = sValue;
				}
				return dat_Definitions[key];
			}
			set
			{
				dat_Definitions[C_MessageAValider] = value;
			}
		}

		public int TimeoutCopieCEms
		{
			get
			{
				string key = C_TimeoutCopieCEms;
				string sValue;
				// Both a missing key and text that int.Parse rejects, such as "abc", end in the
				// catch, which overwrites the stored text with "20000".
				try
				{
					sValue = dat_Definitions[key];
					return int.Parse(sValue);
				}
				catch (Exception)
				{
					sValue = "20000";
					dat_Definitions[key] = sValue;
				}
				return int.Parse(sValue);
			}
			set
			{
				// Stored as decimal text, so 500 is kept as "500".
				dat_Definitions[C_TimeoutCopieCEms] = "" + value;
			}
		}
		#endregion Property
		#region Methods

		protected Dictionary<string, string> getFileContent(string fileName)
		{
			Dictionary<string, string> param = new Dictionary<string,string>();
			
			bool fileExist = File.Exists(ParamPath + fileName);
			if (!fileExist) 
			{
				// The returned dictionary is empty, so every property falls back to its default.
				MessageBox.Show("Fichier " + ParamPath + fileName + " non trouvé. Création des valeurs par défaut");
				return param;
			}			
			StreamReader reader = new StreamReader(ParamPath + fileName);
			string content = reader.ReadToEnd();
			reader.Close();
			// A CRLF file splits into an extra empty string between each pair of line-end
			// characters, and the empty check below skips it.
			string [] lines = content.Split("\n\r".ToCharArray());
			foreach (string line in lines)
			{
				// Section headers and # lines are skipped, so they are not loaded and do not
				// survive a save, which rewrites only the stored pairs.
				if ( !line.Equals("") && !line.Trim().StartsWith("[") && !line.Trim().StartsWith("#")) 
				{
					// Only the first '=' separates key and value, so "a=b=c" loads as a -> "b=c".
					string [] keyValue = line.Split("=".ToCharArray(), 2);
					string key = keyValue[0].Trim();
					string value = "";
					if (keyValue.Length > 1) {
						value = keyValue[1].Trim();
					}
					// A line with no key is skipped, and for a key seen twice the first occurrence
					// wins; a line without '=' gives that key an empty value.
					if (key != "" && !param.ContainsKey(key)) {
						param.Add(key, value);
					}
				}
			}
			return param;
		}

		/// <summary>
		/// Keys already in param win over the file, and file-only keys are added into the caller's
		/// dictionary itself, so saving also adds them to dat_Definitions.
		/// </summary>
		public void mergeParametersDsk(string paramName, Dictionary<string, string> param)
		{
			Dictionary<string, string> parametersDsk = getFileContent(paramName);
			foreach (string key in parametersDsk.Keys) 
			{
				if (!param.ContainsKey(key)) 
				{
					param.Add(key, parametersDsk[key]);
				}
			}
		}

		public void saveParameters()
		{
			saveParameters(FicNameIni, dat_Definitions);
		}
		/// <summary>
		/// Any failure while merging or writing is shown in a message box, not thrown, and the file
		/// may be left partly written.
		/// </summary>
		public void saveParameters(string paramName, Dictionary<string, string> param)
		{
			try 
			{
				mergeParametersDsk(paramName, param);
				using(StreamWriter w = new StreamWriter(ParamPath + paramName))
				{
					foreach (string key in param.Keys)
					{
						w.WriteLine(key + "=" + param[key]);
					}
					w.Close();
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Fichier " + ParamPath + paramName + " non enregistré : " + e.Message);
			}

		}

		public void loadParameters()
		{
			Dictionary<string, string> param = getFileContent(FicNameIni);
			foreach (string key in param.Keys)
			{
				dat_Definitions.Add(key, param[key]);
			}
		}
		#endregion Methods
	}
	#endregion ParametersEntity


	#region BaseForm
	public class BaseForm : System.Windows.Forms.Form
	{
		#region Attributs
		/// <summary>
		/// Static, so these flags are shared by every form, while index and modeCreation belong to
		/// each form instance.
		/// </summary>
		public static bool ModeAdministrateur = false;
		public static bool basePrete = false;

		protected int index = 0;
		protected bool modeCreation = true;
		#endregion Attributs
	}
	#endregion BaseForm
}
