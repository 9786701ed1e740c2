/*
 * Tests the settings window against the real user settings. SavedSettings copies every user-scoped
 * setting before a test and writes them back afterwards, so a run leaves user.config as it found
 * it. One test saves through the form, then acts out a new start by reloading from user.config and
 * calling Globals.InitializeData. The other test checks that invalid values are refused before
 * anything is written.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using JobsFinder.BusinessEntities;
using JobsFinder.Properties;
using Xunit;

namespace JobsFinder.Tests
{
    public class SettingsFormTests
    {
        /// <summary>
        /// The user settings as saved before a test, saved back after it. Globals.SaveSettings
        /// writes the test host's user.config (Mono: ~/.local/share/&lt;company&gt;/&lt;host&gt;_StrongName_.../user.config).
        /// </summary>
        private sealed class SavedSettings : IDisposable
        {
            private readonly Dictionary<string, object> values = new Dictionary<string, object>();
            /// <summary>
            /// The culture at construction time, put back on Dispose because saving a language
            /// changes Globals.Culture.
            /// </summary>
            private readonly CultureInfo culture = Globals.Culture;

            public SavedSettings()
            {
                // Reloads first, so the copied values are the ones on disk rather than ones left
                // in memory.
                Settings.Default.Reload();
                foreach (SettingsProperty property in Settings.Default.Properties)
                {
                    // Only user-scoped settings are copied; these are the ones Save writes to
                    // user.config.
                    if (property.Attributes[typeof(UserScopedSettingAttribute)] != null)
                    {
                        values[property.Name] = Settings.Default[property.Name];
                    }
                }
            }

            public void Dispose()
            {
                foreach (KeyValuePair<string, object> value in values)
                {
                    Settings.Default[value.Key] = value.Value;
                }
                // Saved so that the file, and not only memory, holds the old values again.
                Settings.Default.Save();
                Globals.Culture = culture;
            }
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Find also searches nested containers. If no control has the name the array is empty,
            // and [0] throws, failing the test at once.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void SaveAppliesTheValuesSavesThemAndANewStartReadsThemBack()
        {
            using (new SavedSettings())
            using (TempFolder folder = JobSitesStart.InitializeGlobals())
            {
                using (ApplicationSettingsForm form = new ApplicationSettingsForm())
                {
                    form.Show();
                    // Index 1 is taken as ro-RO, as the checks after the save show.
                    Find<ComboBox>(form, "cmbLanguage").SelectedIndex = 1;
                    Find<TextBox>(form, "txtCheckInterval").Text = "7";
                    Find<CheckBox>(form, "chkKeepHistory").Checked = false;
                    DataGridView accounts = Find<DataGridView>(form, "dgAccounts");
                    // Row 1 of the accounts grid is eJobs, following SiteId order.
                    Assert.Equal("eJobs", accounts.Rows[1].Cells["colSite"].Value);
                    accounts.Rows[1].Cells["colUser"].Value = "ana";
                    accounts.Rows[1].Cells["colPassword"].Value = "parola#1";

                    // True means the values passed validation and were applied and saved.
                    Assert.True(form.SaveSettings());
                }
                Assert.Equal("ro-RO", Globals.Culture.Name);
                Assert.Equal("Setari aplicatie", Globals.ResourceManager.GetString("ApplicationSettings_Text"));
                Assert.Equal(7, Globals.CheckInterval);
                // Unticking the history box is expected to leave DaysHistory at 0.
                Assert.Equal(0, Globals.DaysHistory);

                string xml = File.ReadAllText(Path.Combine(folder.Path, "accounts.xml"));
                Assert.Contains("ana", xml);
                // The user name is stored as typed but the password is not in plain text, yet
                // loading the accounts gives the password back.
                Assert.DoesNotContain("parola#1", xml);
                Accounts read = new Accounts();
                read.Load(Globals.Sites);
                Assert.Equal("parola#1", read.Find(a => a.SiteId == SiteId.eJobs).Password);

                // A new start: the saved settings read again from user.config (the values in
                // memory are put back first, so only the file can give them), the sites still the
                // stand-in's.
                Settings.Default.Language = "en-US";
                Settings.Default.CheckInterval = 15;
                Settings.Default.Reload();
                string[] urlSettings = { "MyJobUrl", "eJobsUrl", "RomJobUrl", "WowJobUrl", "HipoUrl" };
                for (int i = 0; i < urlSettings.Length; i++)
                {
                    // The site URLs are set after the Reload so that InitializeData, which runs
                    // next, uses the local server's addresses, taken in SiteId order.
                    Settings.Default[urlSettings[i]] = JobSitesStart.Server.SiteUrl(i);
                }
                Globals.Culture = new CultureInfo("en-US");
                // Culture and interval are set to other values, so the asserts below prove that
                // InitializeData restored them.
                Globals.CheckInterval = 15;
                Globals.InitializeData();
                Assert.Equal("ro-RO", Globals.Culture.Name);
                Assert.Equal(7, Globals.CheckInterval);
                Assert.Equal(0, Globals.DaysHistory);
                Assert.Equal(Settings.Default.SavingPath, folder.Path);
                // The job types are named from the Romanian resources, so loading by language
                // followed the saved culture.
                Assert.Equal(StringResRO.ResourceManager.GetString("JobType_All"), Globals.JobTypes[0].Name);
            }
        }

        [Fact]
        public void AnEmptySavingPathOrAnIntervalUnderAMinuteIsRefusedAndNothingChanges()
        {
            using (TempFolder folder = JobSitesStart.InitializeGlobals())
            using (ApplicationSettingsForm form = new ApplicationSettingsForm())
            {
                form.Show();
                Find<TextBox>(form, "txtCheckInterval").Text = "0";
                // An interval of 0 is under a minute and is refused; any non-null result is the
                // refusal message.
                Assert.NotNull(form.ValidateSettings());
                Find<TextBox>(form, "txtCheckInterval").Text = "20";
                Find<TextBox>(form, "txtSavingPath").Text = " ";
                // A blank saving path is refused with the EmptyTo message.
                Assert.Equal(Globals.ResourceManager.GetString("EmptyTo"), form.ValidateSettings());

                // Saving validates first and stops here, leaving the saving path, the interval and
                // the accounts file untouched.
                Assert.False(form.SaveSettings());
                Assert.Equal(folder.Path, Globals.SavingPath);
                Assert.NotEqual(20, Globals.CheckInterval);
                Assert.False(File.Exists(Path.Combine(folder.Path, "accounts.xml")));
            }
        }
    }
}
