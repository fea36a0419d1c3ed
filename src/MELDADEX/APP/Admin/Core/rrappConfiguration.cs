using System.IO;

namespace MELDADEX.APP.Admin.Core
{
    /// <summary>
    /// Folders of this computer's installation.
    /// </summary>
    public class rrappPathConfiguration
    {
        /// <summary>Folder of the label layouts.</summary>
        public string Labels { get; set; }

        /// <summary>Folder of the item pictures.</summary>
        public string Pictures { get; set; }

        /// <summary>Folder of the report layouts.</summary>
        public string Reports { get; set; }
    }

    /// <summary>
    /// The register this computer is.
    /// </summary>
    public class rrappRegisterConfiguration
    {
        /// <summary>Number of the register.</summary>
        public int Number { get; set; }

        /// <summary>File of the store logo printed on documents; empty when there is none.</summary>
        public string StoreLogo { get; set; }
    }

    /// <summary>
    /// The application configuration of this computer: its folders and its register. Read with
    /// <see cref="ConfigurationManagement.Read(string, rrappConfigurationType)"/>.
    /// </summary>
    public class rrappConfiguration
    {
        /// <summary>
        /// An empty configuration.
        /// </summary>
        public rrappConfiguration()
        {
            ComputerName = string.Empty;
        }

        /// <summary>Computer the configuration belongs to.</summary>
        public string ComputerName { get; set; }

        /// <summary>Folders; null unless the paths were read.</summary>
        public rrappPathConfiguration Path { get; set; }

        /// <summary>Register; null unless the register was read.</summary>
        public rrappRegisterConfiguration Register { get; set; }
    }
}
