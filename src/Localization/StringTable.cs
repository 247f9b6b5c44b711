/*
 * Holds the keys, names and messages used by the manifest and resource-loading code as one encoded
 * byte array. The static constructor decodes the whole array in place once. Each accessor then
 * turns its own byte range into a UTF-8 string on its first call and caches it in DecodedStrings,
 * so later calls skip that step.
 */
namespace Localization
{
    using System.Text;

    internal class StringTable
    {
        internal static byte[] EncodedBytes;
        internal static string[] DecodedStrings;

        static StringTable()
        {
            // There are fourteen slots, one per accessor, indexed 0 to 13; a null slot means that
            // string has not been read from the bytes yet.
            DecodedStrings = new string[14];
            EncodedBytes = new byte[]
            {
                231, 202, 198, 192, 200, 202, 223, 217, 244, 198, 210, 210, 207, 200, 202, 225, 233, 211, 217, 203,
                206, 243, 213, 223, 192, 210, 194, 200, 230, 197, 219, 197, 239, 249, 252, 224, 235, 252, 205, 253,
                235, 202, 238, 232, 242, 238, 229, 233, 243, 232, 253, 235, 206, 240, 239, 233, 192, 246, 247, 248,
                229, 227, 230, 244, 158, 130, 135, 135, 167, 129, 133, 153, 139, 130, 140, 136, 149, 130, 150, 169,
                147, 153, 138, 152, 140, 134, 174, 152, 149, 154, 131, 133, 147, 133, 145, 145, 137, 170, 164, 165,
                172, 174, 175, 166, 177, 130, 163, 164, 232, 138, 165, 171, 179, 189, 189, 170, 170, 157, 169, 180,
                190, 183, 181, 163, 148, 162, 189, 185, 78, 116, 6, 104, 125, 124, 105, 96, 96, 111, 121, 116,
                72, 70, 70, 73, 95, 27, 76, 86, 30, 92, 83, 83, 65, 71, 66, 68, 85, 67, 20, 103,
                111, 120, 103, 124, 124, 108, 105, 45, 37, 120, 48, 124, 33, 39, 107, 99, 58, 111, 97, 105,
                123, 37, 60, 58, 105, 34, 109, 54, 70, 118, 119, 126, 11, 12, 13, 37, 1, 14, 8, 4,
                12, 4
            };

            // Each byte is XORed with its own position and with 170; running this loop a second
            // time would restore the encoded values, so it runs only here, once.
            for (int index = 0; index < EncodedBytes.Length; index++)
            {
                EncodedBytes[index] = (byte)(EncodedBytes[index] ^ index ^ 170);
            }
        }

        /// <summary>
        /// The ranges are contiguous: this one covers bytes 0 to 14, the next starts at 15 (0 +
        /// 15), then 21 (15 + 6), and so on, until the last range ends at 188 + 14 = 202, the
        /// array's length.
        /// </summary>
        public static string BuilderFormatKey() => DecodedStrings[0] ?? Decode(0, 0, 15);

        public static string BuilderFormatValue() => DecodedStrings[1] ?? Decode(1, 15, 6);

        public static string LibraryPropertiesKey() => DecodedStrings[2] ?? Decode(2, 21, 17);

        public static string ExportsKey() => DecodedStrings[3] ?? Decode(3, 38, 3);

        public static string LibraryInitialiserKey() => DecodedStrings[4] ?? Decode(4, 41, 11);

        public static string PostRegistrationInitialiserKey() => DecodedStrings[5] ?? Decode(5, 52, 27);

        public static string SectionHandlersKey() => DecodedStrings[6] ?? Decode(6, 79, 26);

        public static string ManifestTypeName() => DecodedStrings[7] ?? Decode(7, 105, 19);

        public static string ManifestBuildMethod() => DecodedStrings[8] ?? Decode(8, 124, 5);

        public static string SourceSeparator() => DecodedStrings[9] ?? Decode(9, 129, 1);

        public static string TargetSeparator() => DecodedStrings[10] ?? Decode(10, 130, 1);

        public static string AssemblyResourceType() => DecodedStrings[11] ?? Decode(11, 131, 8);

        public static string InvalidResourceMessage() => DecodedStrings[12] ?? Decode(12, 139, 49);

        public static string InvalidResourceCategory() => DecodedStrings[13] ?? Decode(13, 188, 14);

        /// <summary>
        /// Reads length bytes starting at offset and stores the string at index; two first calls at
        /// the same time may both decode, but they store equal strings.
        /// </summary>
        private static string Decode(int index, int offset, int length)
        {
            string value = Encoding.UTF8.GetString(EncodedBytes, offset, length);
            DecodedStrings[index] = value;
            return value;
        }
    }
}
