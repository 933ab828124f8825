/*
 * Stores column layouts for several lists in one XML file, one DataSet table per key. Save makes
 * sure the file exists, then rewrites the whole file with that key's table replaced. Read parses
 * the rows for a key back into ColumnConfiguration values. ValidateConfig checks that the file
 * still loads as a DataSet; if not, it moves the file to a backup and recreates an empty one. Read
 * and save failures surface as ConfigurationErrorsException.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Xml;

namespace SelroTro.Komponenty.TreeList.Configuration
{
    public class XmlColumnsConfigurationManager
    {
        private readonly string _configFilePath;
        private readonly string _dataSetName = "KonfigKolumn";

        public XmlColumnsConfigurationManager(string configFilePath)
        {
            _configFilePath = configFilePath;
        }

        public void Save(ColumnsConfiguration columnsConfiguration)
        {
            if (!File.Exists(_configFilePath))
            {
                CreateConfigFile();
            }

            SaveConfigurationToXml(columnsConfiguration);
        }

        public void ValidateConfig()
        {
            // A missing file counts as valid; Save creates it later.
            if (!File.Exists(_configFilePath)) return;
            try
            {
                var dataSet = new DataSet();
                dataSet.ReadXml(_configFilePath);
            }
            catch (Exception ex)
            {
                // The unreadable file is moved to a backup and an empty file is created. If that
                // fails, the helper's InvalidOperationException escapes instead.
                var backupFileName = TryToCreateBackupFile();
                throw new ConfigurationErrorsException("Nie udało się odczytać istniejącego pliku konfiguracji kolumn. Plik został usunięty przekaż plik [" + backupFileName + "] administratorowi!", ex);
            }
        }

        public ColumnsConfiguration Read(string key)
        {
            // Returns null only when no file exists; an unknown key yields a configuration with no
            // columns.
            if (!File.Exists(_configFilePath)) return null;
            return ReadConfigurationFromXml(key);
        }

        private void SaveConfigurationToXml(ColumnsConfiguration columnsConfiguration)
        {
            try
            {
                var dataSet = new DataSet();
                dataSet.ReadXml(_configFilePath);

                // Dropping the key's old table first keeps one table per key, so saving twice
                // replaces the rows rather than duplicating them.
                var exsistingTable = dataSet.Tables[columnsConfiguration.Key];
                if (exsistingTable != null)
                {
                    dataSet.Tables.Remove(exsistingTable);
                }

                // Columns added without a data type hold text, so true is written as True, which
                // bool.Parse reads back.
                var dataTable = new DataTable(columnsConfiguration.Key);
                dataTable.Columns.Add(new DataColumn("Kolejnosc"));
                dataTable.Columns.Add(new DataColumn("Widocznosc"));
                dataTable.Columns.Add(new DataColumn("Szerokosc"));

                foreach (var col in columnsConfiguration.Columns)
                {
                    dataTable.Rows.Add(new object[] { col.Order, col.IsVisible, col.Width });
                }
                dataSet.Tables.Add(dataTable);
                dataSet.WriteXml(_configFilePath);

            }
            catch (Exception e)
            {
                throw new ConfigurationErrorsException("Nie udało się zapisać konfiguracji kolumn! [" + columnsConfiguration.Key + "]", e);
            }
        }

        private ColumnsConfiguration ReadConfigurationFromXml(string key)
        {
            try
            {
                var doc = new XmlDocument();
                // With no resolver, external references such as a DTD are not fetched while
                // loading.
                doc.XmlResolver = null;
                doc.Load(_configFilePath);

                // WriteXml writes each row as an element named after its table, so every element
                // with the key's name is one column, read in file order.
                var nodeList = doc.GetElementsByTagName(key);

                var columns = new List<ColumnConfiguration>();
                foreach (XmlNode node in nodeList)
                {
                    // A missing child element or unparsable text throws, and the whole file is
                    // reported as unreadable.
                    var column = new ColumnConfiguration(
                        int.Parse(node.SelectSingleNode("Kolejnosc").InnerText),
                        bool.Parse(node.SelectSingleNode("Widocznosc").InnerText),
                        int.Parse(node.SelectSingleNode("Szerokosc").InnerText));

                    columns.Add(column);
                }

                return new ColumnsConfiguration(key, columns);
            }
            catch (Exception e)
            {
                throw new ConfigurationErrorsException("Nie udało się odczytać pliku z konfiguracją kolumn [" + _configFilePath + "]!", e);
            }
        }

        private string TryToCreateBackupFile()
        {
            try
            {
                // ToFileTimeUtc gives a count of 100-nanosecond ticks, giving names like
                // config.xml_<ticks>.bak that differ per call time.
                var backupFileName = string.Format("{0}_{1}.bak", _configFilePath, DateTime.Now.ToFileTimeUtc());
                File.Move(_configFilePath, backupFileName);
                CreateConfigFile();

                return backupFileName;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Nie udało się odczytać istniejącego pliku konfiguracji kolumn i nie udało się utworzyć pliku backup!", ex);
            }
        }

        private void CreateConfigFile()
        {
            try
            {
                var dataSet = new DataSet(_dataSetName);
                dataSet.WriteXml(_configFilePath);
            }
            catch (Exception e)
            {
                throw new ConfigurationErrorsException("Nie udało się utworzyć pliku z konfiguracją kolumn [" + _configFilePath + "]!", e);
            }
        }
    }
}
