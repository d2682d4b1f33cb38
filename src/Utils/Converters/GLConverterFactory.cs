/*
 * Maps a version string to a GLConverter. Only "Database" is known, and it returns the
 * DatabaseGLConverter instance; the parameterless overload uses it. Any other string throws
 * GLConvertorNotFoundException with that string as its message.
 */
using System;

namespace DataAccessLayer.Utils.Converters
{
    public class GLConvertorNotFoundException : Exception
    {
        public GLConvertorNotFoundException(string msg) : base(msg)
        {
        }
    }

    public static class GLConverterFactory
    {
        public static GLConverter getGLConverter()
        {
            return getGLConverter("Database");
        }

        public static GLConverter getGLConverter(String glVersion)
        {
            switch (glVersion)
            {
                case "Database":
                    return DatabaseGLConverter.GetInstance();
                default:
                    throw new GLConvertorNotFoundException(glVersion);
            }
        }
    }
}
