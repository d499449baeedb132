using System;
using System.Configuration;
using System.Data.SqlClient;

namespace NORNERIO.Util
{
    public class AKConfigurationManager
    {
        // Metodos para appSettings --------------------------------------------------------------

        /// <summary>
        /// Obtem o string de um chave do AppSettings.
        /// </summary>
        /// <param name="pChave"></param>
        /// <returns></returns>
        public static string AppSettingsObter(string pChave)
        {
            try
            {
                // A missing key yields null, so ToString throws. Every failure here is rethrown as
                // EX_CAMPOINVALIDO with the key name.
                return ConfigurationManager.AppSettings[pChave].ToString();
            }
            catch
            {
                throw AKException.ExceptionObter(eAKException.EX_CAMPOINVALIDO, "AppSettings", pChave);
            }
        }

        /// <summary>
        /// Obtem valor de uma chave do AppConfig.(Apenas para String)
        /// </summary>
        /// <param name="pChave"></param>
        /// <param name="pValorPadrao"></param>
        /// <returns></returns>
        public static string AppSettingsStringObter(string pChave, string pValorPadrao)
        {
            // Falls back to pValorPadrao on any failure, including a missing key.
            string lString = string.Empty;
            try
            {
                lString = AppSettingsObter(pChave);
            }
            catch
            {
                lString = pValorPadrao;
            }
            return lString;
        }

        /// <summary>
        /// Grava em uma chave do AppSettings do AppConfig.
        /// </summary>
        /// <param name="pChave"></param>
        /// <param name="pValor"></param>
        public static void AppSettingsGravar(string pChave, string pValor)
        {
            // Opens the running executable's own config file, so the change is written to disk and
            // not just kept in memory.
            Configuration lConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The key must already exist, because the indexer yields null for a missing key and
            // the assignment then throws. Use AppSettingsCriar for a new key.
            lConfig.AppSettings.Settings[pChave].Value = pValor;
            lConfig.Save(ConfigurationSaveMode.Modified);
            // Without the refresh, later reads through ConfigurationManager.AppSettings would
            // still see the cached old value.
            ConfigurationManager.RefreshSection("appSettings"); // foçar a releitura do Web.Config
        }

        /// <summary>
        /// Cria uma chave no AppSettings com o valor informado.
        /// </summary>
        /// <param name="pChave"></param>
        /// <param name="pValor"></param>
        public static void AppSettingsCriar(string pChave, string pValor)
        {
            Configuration lConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            lConfig.AppSettings.Settings.Add(pChave, pValor);
            // The second argument forces the section to be written even if nothing is marked as
            // changed.
            lConfig.Save(ConfigurationSaveMode.Modified, true);
            ConfigurationManager.RefreshSection("appSettings");
        }

        // Metodos para ConnectionStrings --------------------------------------------------------------

        /// <summary>
        /// Obtem o string de um chave do ConnectionStrings.
        /// </summary>
        /// <param name="pNome"></param>
        /// <returns></returns>
        public static string ConnectionStringObter(string pNome)
        {
            try
            {
                // A missing name yields null and the dereference throws. The failure is rethrown
                // as EX_CAMPOINVALIDO with the name.
                return ConfigurationManager.ConnectionStrings[pNome].ConnectionString.ToString();
            }
            catch
            {
                throw AKException.ExceptionObter(eAKException.EX_CAMPOINVALIDO, "ConnectionString", pNome);
            }
        }

        /// <summary>
        /// Obtem valor de uma chave do ConnectionString.(Apenas para String)
        /// </summary>
        /// <param name="pNome"></param>
        /// <param name="pValorPadrao"></param>
        /// <returns></returns>
        public static string ConnectionStringStringObter(string pNome, string pValorPadrao)
        {
            string lString = string.Empty;
            try
            {
                lString = ConnectionStringObter(pNome);
            }
            catch
            {
                lString = pValorPadrao;
            }
            return lString;
        }

        /// <summary>
        /// Grava um chave do ConnectionStrings com o valor informado.
        /// </summary>
        /// <param name="pNome"></param>
        /// <param name="pProvider"></param>
        /// <param name="pString"></param>
        public static void ConnectionStringGravar(string pNome, string pProvider, string pString)
        {
            Configuration lConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The entry must already exist; otherwise the indexer yields null and the assignment
            // throws.
            lConfig.ConnectionStrings.ConnectionStrings[pNome].ConnectionString = pString;
            lConfig.ConnectionStrings.ConnectionStrings[pNome].ProviderName = pProvider;
            lConfig.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings"); // foçar a releitura do Web.Config
        }

        /// <summary>
        /// Cria uma chave no ConnectionStringSettings com o valor informado.
        /// </summary>
        /// <param name="pNome"></param>
        /// <param name="pProvider"></param>
        /// <param name="pDatasource"></param>
        /// <param name="pInitialCatalog"></param>
        /// <param name="pUserId"></param>
        /// <param name="pPassword"></param>
        public static void ConnectionStringCriar(string pNome, string pProvider, string pDatasource, string pInitialCatalog, string pUserId, string pPassword)
        {
            try
            {
                // Integrated security is switched on when either the user or the password is
                // empty. The builder still receives both values.
                bool lIntegratedSecurity = string.IsNullOrEmpty(pUserId) || string.IsNullOrEmpty(pPassword);
                SqlConnectionStringBuilder lSqlConnectionStringBuilder = new SqlConnectionStringBuilder() { DataSource = pDatasource, InitialCatalog = pInitialCatalog, UserID = pUserId, Password = pPassword, IntegratedSecurity = lIntegratedSecurity };

                Configuration lConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                ConnectionStringSettings lConnectionStringSettings = lConfig.ConnectionStrings.ConnectionStrings[pNome];
                // The provider name is set only when the entry is created. An existing entry keeps
                // its provider and only gets the new connection string.
                if (lConnectionStringSettings == null) //procura chave no ConnectionString , se não existe cria
                {
                    lConfig.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings() { Name = pNome, ConnectionString = lSqlConnectionStringBuilder.ConnectionString, ProviderName = pProvider });
                }
                else//caso exista alter os valores
                {
                    lConnectionStringSettings.ConnectionString = lSqlConnectionStringBuilder.ConnectionString;
                }

                //salva alteração
                lConfig.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("connectionStrings");
            }
            catch (Exception e)
            {
                // Any failure, from building the string to saving the file, is wrapped as
                // EX_SOBMEDIDA carrying the entry name and the original message.
                throw AKException.ExceptionObter(eAKException.EX_SOBMEDIDA, "", string.Format("Erro ao criar a Connection String: {0} - {1}", pNome, e.Message));
            }
        }
    }
}
