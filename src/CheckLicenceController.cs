/*
 * Checks a subscription key against a fixed set of accepted keys and stores a new key in the
 * application's configuration file. CheckLicence reads the key from appSettings and
 * RegisterProduct writes it there. Both pass it to one private check, which returns a status
 * message rather than a flag.
 */
using System;
using System.Configuration;

namespace ELTSnapDeveloper {
	public class CheckLicenceController {
		#region Public methods

		/// <summary>
		/// Returns the check's message text. If reading the setting or checking throws, the
		/// exception message is returned instead, so callers must compare the text.
		/// </summary>
		public string CheckLicence() {
			string licence = "Valid license.";
			try {
				// Retrieve subscription key 
				string subscriptionKey = ConfigurationManager.AppSettings["SubscriptionKey"] == null ? subscriptionKey = "46AED7BA-8531-8888-8CD3-917A0FD67013" : ConfigurationManager.AppSettings["SubscriptionKey"];

				// Validate subscription key
				licence = CheckLicenceBySubscriptionKey(subscriptionKey);
			} catch (Exception ex) {
				licence = ex.Message;
			}

			return licence;
		}

		public bool RegisterProduct(string licence) {
			bool valid = false;
			try {
				System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
				KeyValueConfigurationCollection settings = config.AppSettings.Settings;

				if (settings["SubscriptionKey"] == null) {
					settings.Add("SubscriptionKey", licence);
				} else {
					settings["SubscriptionKey"].Value = licence;
				}
				config.Save(ConfigurationSaveMode.Modified);

				// Reloading the section lets later reads through ConfigurationManager.AppSettings,
				// such as CheckLicence, see the key just saved rather than the cached value.
				ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name);

				if (CheckLicenceBySubscriptionKey(licence).Contains("Valid license.")) {
					valid = true;
				} else {
					valid = false;
				}
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Database Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			return valid;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// A null or unrecognised key falls to the default branch and gets the expired message. The
		/// first listed key is accepted only before its cutoff; the second is accepted whenever it
		/// is given.
		/// </summary>
		private string CheckLicenceBySubscriptionKey(string subscriptionKey) {
			string result = "User license is expired.";

			//Demo license through 11-30-2023
			switch (subscriptionKey) {
				case "6558B134-2901-4B42-BE97-86D615306426":
					DateTime expirationDate = new DateTime(2023, 12, 1);
					if (expirationDate.CompareTo(DateTime.Now) > 0) {
						result = "Valid license.";
					}
					break;
				case "46AED7BA-8531-8888-8CD3-917A0FD67013":
					result = "Valid license.";
					break;
				default:
					result = "User license is expired.";
					break;
			}
			return result;
		}
		#endregion
	}
}
