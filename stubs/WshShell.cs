// Stand-in for the Windows Script Host shell object, which Windows serves through COM and which has
// no COM server here. Only the members the program calls are written; Save writes a real Shell Link
// (.lnk) file.
namespace IWshRuntimeLibrary
{
    using System;
    using System.IO;
    using System.Text;

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    class WshShortcut : IWshShortcut
    {
        private readonly string fullName;

        public WshShortcut(string fullName)
        {
            this.fullName = fullName;
        }

        public string Arguments { get; set; }

        public string Description { get; set; }

        public string IconLocation { get; set; }

        public string TargetPath { get; set; }

        public string WorkingDirectory { get; set; }

        public void Save()
        {
            byte[] localBasePath = Encoding.Default.GetBytes(TargetPath + "\0");
            const int linkInfoHeaderSize = 0x1C, volumeIdSize = 17, localBasePathOffset = linkInfoHeaderSize + volumeIdSize;
            int commonPathSuffixOffset = localBasePathOffset + localBasePath.Length;
            using (BinaryWriter writer = new BinaryWriter(File.Create(fullName)))
            {
                // Header: size, link CLSID, flags HasLinkInfo, HasName, HasWorkingDir, HasArguments,
                // HasIconLocation and IsUnicode; attributes, times, file size and icon index left zero;
                // show command normal; hot key and reserved fields zero.
                writer.Write(0x4C);
                writer.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                writer.Write(0x02 | 0x04 | 0x10 | 0x20 | 0x40 | 0x80);
                writer.Write(new byte[36]);
                writer.Write(1);
                writer.Write(new byte[12]);

                // LinkInfo: a fixed-drive VolumeID with an empty label, the local base path and an
                // empty common path suffix.
                writer.Write(commonPathSuffixOffset + 1);
                writer.Write(linkInfoHeaderSize);
                writer.Write(1);
                writer.Write(linkInfoHeaderSize);
                writer.Write(localBasePathOffset);
                writer.Write(0);
                writer.Write(commonPathSuffixOffset);
                writer.Write(volumeIdSize);
                writer.Write(3);
                writer.Write(0);
                writer.Write(0x10);
                writer.Write((byte)0);
                writer.Write(localBasePath);
                writer.Write((byte)0);

                foreach (string text in new[] { Description, WorkingDirectory, Arguments, IconLocation })
                {
                    writer.Write((short)text.Length);
                    writer.Write(Encoding.Unicode.GetBytes(text));
                }
                writer.Write(0);
            }
        }
    }
}
