using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace MiveRix.Embedded.Decoding
{
    #region Class: DecodeConfigurator

    /// <summary>
    /// Reads an ExM file and applies it to a decoder. An ExM file has the sections [DecodeSettings]
    /// and [Symbologies] (the names of ExmDecodeSection) of Name=value lines; blank lines and lines
    /// starting with ';' are skipped. In DecodeSettings the name is a settable DecodeAssembly
    /// property (ScanTimeout=3000, DecodeMode=ALD); in Symbologies it is a symbology and one of
    /// Flags, MinLength or MaxLength (Code128.MaxLength=20, Code39.Flags=Enable, CheckEnable).
    /// </summary>
    public class DecodeConfigurator : System.IDisposable
    {
        #region Constructor/Destructor

        /// <summary>
        /// Reads the ExM file; a missing file fails here.
        /// </summary>
        public DecodeConfigurator(string ExmFile)
        {
            try
            {
                ExmDecodeSection section = 0;
                foreach (string line in File.ReadAllLines(ExmFile))
                {
                    string text = line.Trim();
                    if ((text.Length == 0) || text.StartsWith(";"))
                        continue;

                    if (text.StartsWith("["))
                    {
                        section = (ExmDecodeSection)Enum.Parse(typeof(ExmDecodeSection), text.Trim('[', ']'));
                    }
                    else
                    {
                        m_Settings.Add(new KeyValuePair<ExmDecodeSection, string>(section, text));
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        } // Constructor

        public void Dispose()
        {
            try
            {
                m_Settings.Clear();
            }
            catch (Exception)
            {
                throw;
            }
        } // Dispose

        #endregion // Constructor/Destructor


        #region Methods

        /// <summary>
        /// Applies the chosen sections: decode settings through the decoder's properties, symbology
        /// settings through a SymbologyConfigurator each, over the symbology's current settings.
        /// </summary>
        public void ApplySettings(ref DecodeAssembly Decoder, ExmDecodeSection Sections)
        {
            try
            {
                Dictionary<SymbologyConfigurator.Symbologies, SymbologyConfigurator> configurators =
                    new Dictionary<SymbologyConfigurator.Symbologies, SymbologyConfigurator>();

                foreach (KeyValuePair<ExmDecodeSection, string> setting in m_Settings)
                {
                    if ((setting.Key & Sections) == 0)
                        continue;

                    int equals = setting.Value.IndexOf('=');
                    string name = setting.Value.Substring(0, equals).Trim();
                    string value = setting.Value.Substring(equals + 1).Trim();

                    if (setting.Key == ExmDecodeSection.DecodeSettings)
                    {
                        PropertyInfo property = typeof(DecodeAssembly).GetProperty(name);
                        property.SetValue(Decoder, property.PropertyType.IsEnum ?
                            Enum.Parse(property.PropertyType, value) :
                            Convert.ChangeType(value, property.PropertyType), null);
                        continue;
                    }

                    string[] parts = name.Split('.');
                    SymbologyConfigurator.Symbologies symbology = (SymbologyConfigurator.Symbologies)
                        Enum.Parse(typeof(SymbologyConfigurator.Symbologies), parts[0]);
                    SymbologyConfigurator.BitMasks field = (SymbologyConfigurator.BitMasks)
                        Enum.Parse(typeof(SymbologyConfigurator.BitMasks), parts[1]);

                    // One configurator a symbology: its current settings are read once, and only the
                    // fields the file names are written back.
                    SymbologyConfigurator configurator;
                    if (!configurators.TryGetValue(symbology, out configurator))
                    {
                        configurator = new SymbologyConfigurator(symbology);
                        configurator.ReadConfig(DecodeAssembly.SetupTypes.Current);
                        configurator.Mask = 0;
                        configurators.Add(symbology, configurator);
                    }
                    configurator.Mask |= field;

                    switch (field)
                    {
                        case SymbologyConfigurator.BitMasks.Flags:
                            configurator.Flags = (SymbologyConfigurator.SymbologyFlags)
                                Enum.Parse(typeof(SymbologyConfigurator.SymbologyFlags), value);
                            break;
                        case SymbologyConfigurator.BitMasks.MinLength:
                            configurator.MinLength = int.Parse(value);
                            break;
                        default:
                            configurator.MaxLength = int.Parse(value);
                            break;
                    }
                }

                foreach (SymbologyConfigurator configurator in configurators.Values)
                {
                    configurator.WriteConfig();
                    configurator.Dispose();
                }
            }
            catch (Exception)
            {
                throw;
            }
        } // ApplySettings

        #endregion // Methods


        #region Members

        private readonly List<KeyValuePair<ExmDecodeSection, string>> m_Settings =
            new List<KeyValuePair<ExmDecodeSection, string>>();

        #endregion // Members
    } // CLASS END
    #endregion Class: DecodeConfigurator
}
