using System;

namespace BradeRia.Helpers
{
    public static class BufferHelper
    {
        /// <summary>
        /// The bytes as upper-case hex pairs separated by spaces, for example "02 0A FF".
        /// </summary>
        public static string ByteToHEXString(byte[] bytes) => BitConverter.ToString(bytes).Replace('-', ' ');
    }
}
