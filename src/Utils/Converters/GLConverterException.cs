/*
 * Exception tied to the converter that raised it. The message is the converter's Name, or "(Name)
 * message" when text is given, so Name X with "bad" gives "(X) bad".
 */
using System;
using System.Linq;

namespace DataAccessLayer.Utils.Converters
{
    public class GLConverterException : Exception
    {
        GLConverter converter;

        public GLConverter Converter
        {
            get { return converter; }
            set { converter = value; }
        }

        public GLConverterException(GLConverter conv)
            : base(conv.Name)
        {
            Converter = conv;
        }

        public GLConverterException(GLConverter conv, string message)
            : base(String.Concat("(",conv.Name,") ", message))
        {
            Converter = conv;
        }
    }
}
