/*
 * Stores application settings as a two-line tab-separated text file: a header line followed by one
 * row of eight values. GetSettings reads that row into a SettingsEntity. It falls back to fixed
 * defaults whenever the file is missing, too short, malformed or unreadable. SaveSetting writes
 * the header and the row back in the same column order, and both methods pass errors to
 * DebugService instead of throwing.
 */
using System;
using System.Linq;
using System.Text;

using System.IO;
using BelneRel.Entity;
using BelneRel.service;
using BelneRel.common;

namespace BelneRel.Persistence
{
    public class SettingsDAO
    {
        public SettingsEntity GetSettings(string SettingsFilePath)
        {
            SettingsEntity settings = new SettingsEntity();

            try
            {
                if (File.Exists(SettingsFilePath))
                {
                    StreamReader sr = null;
                    string content = "";
                    try
                    {
                        sr = new StreamReader(SettingsFilePath);
                        content = sr.ReadToEnd();

                    }
                    catch (Exception e)
                    {
                        DebugService d = new DebugService();
                        d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                    }
                    finally
                    {
                        if (sr != null)
                        {
                            sr.Close();
                        }
                    }

                    if (!String.IsNullOrEmpty(content))
                    {
                        // Only the second line is used, since the first is the header that
                        // SaveSetting writes; splitting on '\n' leaves a trailing '\r' on CRLF
                        // files, which the integer parse of the last field accepts as trailing
                        // white space.
                        string[] settingAry = content.Split('\n');
                        if (settingAry.Length >= 2)
                        {
                            string[] setting = settingAry[1].Split('\t');
                            // A row with any field count other than 8 is treated as invalid and
                            // produces the defaults.
                            if (setting.Length == 8)
                            {
                                // Each flag goes through Convert.ToInt32 and back, so "01" is
                                // stored as "1", and a non-numeric value throws, which sends
                                // control to the defaults below.
                                settings.Language = Convert.ToInt32(setting[0]).ToString();
                                settings.ConnectOnLaunch = Convert.ToInt32(setting[1]).ToString();
                                settings.AutomaticReconnect = Convert.ToInt32(setting[2]).ToString();
                                settings.DebugLogging = Convert.ToInt32(setting[3]).ToString();
                                settings.ToClose = Convert.ToInt32(setting[4]).ToString();
                                // An empty selected key is kept as ""; any other value must be
                                // numeric.
                                settings.CurrentSelectedKey = String.IsNullOrEmpty(setting[5]) ? "" : Convert.ToInt32(setting[5]).ToString();
                                settings.CaPort = Convert.ToInt32(setting[6]);
                                settings.ManagePort = Convert.ToInt32(setting[7]);
                                return settings;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
            }
            // Reached on every failure path; it overwrites all eight fields, including any set
            // before a parse exception, so partial settings never leak out: flags "0", ToClose
            // "1", CaPort 10442, ManagePort 4911.
            settings.ConnectOnLaunch = "0";
            settings.AutomaticReconnect = "0";
            settings.CurrentSelectedKey = "";
            settings.DebugLogging = "0";
            settings.Language = "0";
            settings.ToClose = "1";
            settings.CurrentSelectedKey = "";
            settings.CaPort = 10442;
            settings.ManagePort = 4911;
            return settings;
            
        }
        public void SaveSetting(SettingsEntity settingEntity, string settingsFilePath)
        {
            StreamWriter sw = null;
            try
            {
                if (!File.Exists(settingsFilePath))
                {
                    File.Create(settingsFilePath).Close();
                }
                sw = new StreamWriter(settingsFilePath, false, Encoding.UTF8);
                // The column order here must match the indices GetSettings reads, from 0 for
                // Language to 7 for managePort.
                sw.WriteLine("Language\tConnectOnLaunch\tAutomaticReconnect\tDebugLogging\tClose\tCurrentSelectedKey\tcaPort\tmanagePort");

                // String fields are written unchanged, so a value containing a tab or a newline
                // would shift the columns and make GetSettings fall back to defaults.
                string row = System.String.Concat(settingEntity.Language, '\t',
                    settingEntity.ConnectOnLaunch, '\t',
                    settingEntity.AutomaticReconnect, '\t',
                    settingEntity.DebugLogging, '\t',
                    settingEntity.ToClose, '\t',
                    settingEntity.CurrentSelectedKey, '\t',
                    settingEntity.CaPort.ToString(), '\t',
                    settingEntity.ManagePort.ToString());
                sw.WriteLine(row);
            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

        }
    }
}
