/*
 * Keeps the program settings in one SettingsEntity that every caller shares through GetInstance.
 * Reads come from memory, and each setter assigns one field and then saves the whole entity.
 * Because the field changes before the save, a save that throws leaves memory ahead of the file.
 */
using System;
using BelneRel.Entity;
using BelneRel.Persistence;

namespace BelneRel.service
{
    /// <summary>
    /// The single instance loads the settings file once; every change is written back through
    /// SettingsDAO at once. A flag is on when it holds "1".
    /// </summary>
    class SettingsService
    {
        /// <summary>
        /// Built by the type initializer on first use of the class; if loading throws, every later
        /// access throws TypeInitializationException.
        /// </summary>
        private static readonly SettingsService instance = new SettingsService();

        /// <summary>
        /// The path is relative, so the file found depends on the working directory.
        /// </summary>
        private String settingsPath = "ImportantFiles/SystemConfig/settings.txt";
        private SettingsDAO dao = new SettingsDAO();
        private SettingsEntity settingEntity;

        public SettingsEntity SettingEntity
        {
            get { return settingEntity; }
        }

        private SettingsService()
        {
            settingEntity = dao.GetSettings(settingsPath);
        }

        public static SettingsService GetInstance()
        {
            return instance;
        }

        public bool IsConnectOnLaunch()
        {
            // The match is exact: "1" is on, while "0", "true", " 1" and null are all off.
            return settingEntity.ConnectOnLaunch == "1";
        }

        public bool IsAutomaticReconnect()
        {
            return settingEntity.AutomaticReconnect == "1";
        }

        public bool IsDebugLogging()
        {
            return settingEntity.DebugLogging == "1";
        }

        public bool IsToClose()
        {
            return settingEntity.ToClose == "1";
        }

        /// <summary>
        /// The value is stored without any check, so "1" turns the flag on and anything else turns
        /// it off.
        /// </summary>
        public void SetConnectOnLaunch(String value)
        {
            settingEntity.ConnectOnLaunch = value;
            dao.SaveSetting(settingEntity, settingsPath);
        }

        public void SetAutomaticReconnect(String value)
        {
            settingEntity.AutomaticReconnect = value;
            dao.SaveSetting(settingEntity, settingsPath);
        }

        public void SetDebugLogging(String value)
        {
            settingEntity.DebugLogging = value;
            dao.SaveSetting(settingEntity, settingsPath);
        }

        public void SetToClose(String value)
        {
            settingEntity.ToClose = value;
            dao.SaveSetting(settingEntity, settingsPath);
        }

        public void SetSelectItem(String key)
        {
            settingEntity.CurrentSelectedKey = key;
            dao.SaveSetting(settingEntity, settingsPath);
        }

        public String GetSelectItem()
        {
            return settingEntity.CurrentSelectedKey;
        }
    }
}
