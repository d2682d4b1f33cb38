// SQL Server stand-in: writes TDS tokens, and gives each result column the TDS type of its SQL Server type.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

class TokenWriter
{
    readonly MemoryStream _s = new MemoryStream();

    public byte[] ToArray() => _s.ToArray();
    public void Byte(int b) => _s.WriteByte((byte)b);
    public void Bytes(byte[] b) => _s.Write(b, 0, b.Length);
    public void UInt16(int v) { Byte(v); Byte(v >> 8); }
    public void UInt16BE(int v) { Byte(v >> 8); Byte(v); }
    public void Int32(int v) => Bytes(BitConverter.GetBytes(v));
    public void Int64(long v) => Bytes(BitConverter.GetBytes(v));
    public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { UInt16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarCharBytes(byte[] b) { UInt16(b.Length); Bytes(b); }

    public void Done(byte token, int status, int curCmd, long count)
    {
        Byte(token);
        UInt16(status);
        UInt16(curCmd);
        Int64(count);
    }

    public void EnvChange(int type, string newValue, string oldValue)
    {
        Byte(0xE3);
        UInt16(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2);
        Byte(type);
        BVarChar(newValue);
        BVarChar(oldValue);
    }

    public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3);
        UInt16(1 + 1 + newValue.Length + 1 + oldValue.Length);
        Byte(type);
        Byte(newValue.Length);
        Bytes(newValue);
        Byte(oldValue.Length);
        Bytes(oldValue);
    }

    public void Error(int number, string message)
    {
        var body = new TokenWriter();
        body.Int32(number);
        body.Byte(1);
        body.Byte(16);
        body.UsVarChar(message);
        body.BVarChar("standin");
        body.BVarChar("");
        body.Int32(1);
        byte[] b = body.ToArray();
        Byte(0xAA);
        UInt16(b.Length);
        Bytes(b);
    }

    public void ColMetadata(List<Column> columns)
    {
        Byte(0x81);
        UInt16(columns.Count);
        foreach (var c in columns)
        {
            Int32(0);
            // Every column gets user type 0 and the same flags, while SQL Server sets flags such
            // as nullability per column.
            UInt16(0x0009);
            c.WriteTypeInfo(this);
            BVarChar(c.Name);
        }
    }
}

class Column
{
    public string Name;
    string _kind;
    int _precision, _scale, _size;
    bool _max;

    // Picks the TDS type from the column's declared SQL Server type, else from the SQLite values it holds.
    public static Column For(string name, string declared, IEnumerable<object> values)
    {
        var c = new Column { Name = name };
        string t = (declared ?? "").Trim().ToLowerInvariant();
        var m = Regex.Match(t, @"^(\w+)\s*(\(\s*(\d+)\s*(,\s*(\d+))?\s*\))?");
        string baseType = m.Success ? m.Groups[1].Value : "";
        object sample = values.FirstOrDefault(v => v != null && v != DBNull.Value);
        string integerKind = values.All(v => !(v is long l) || (l >= int.MinValue && l <= int.MaxValue)) ? "int" : "bigint";
        switch (baseType)
        {
            case "int": case "smallint": case "tinyint": case "bigint": case "bit": case "uniqueidentifier":
            case "float": case "real": case "datetime": case "smalldatetime": case "date": case "time": case "datetime2":
                // smalldatetime is sent as 8-byte datetime here, while SQL Server sends it as
                // DATETIMN with length 4.
                c._kind = baseType == "smalldatetime" ? "datetime" : baseType;
                break;
            case "integer":
                c._kind = integerKind;
                break;
            case "decimal": case "numeric":
                c._kind = "decimal";
                // SQLite gives the declared type without its precision and scale: keep ten decimals
                c._precision = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 38;
                c._scale = m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : m.Groups[3].Success ? 0 : 10;
                break;
            case "money":
                // money is sent as decimal(19,4), while SQL Server sends it as MONEYN with length
                // 8.
                c._kind = "decimal"; c._precision = 19; c._scale = 4;
                break;
            case "varbinary": case "binary": case "image":
                c._kind = "binary";
                break;
            case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext":
                c._kind = "string";
                break;
            default: // no declared type (an expression), or SQLite's own storage class
                c._kind = sample switch
                {
                    long _ => integerKind,
                    double _ => "float",
                    byte[] _ => "binary",
                    _ => "string",
                };
                break;
        }
        if (c._kind == "string")
            c._max = values.Any(v => v != null && v != DBNull.Value && Convert.ToString(v, CultureInfo.InvariantCulture).Length > 4000);
        c._size = c._kind switch { "int" => 4, "bigint" => 8, "smallint" => 2, "tinyint" => 1, "real" => 4, _ => 8 };
        return c;
    }

    public void WriteTypeInfo(TokenWriter w)
    {
        switch (_kind)
        {
            case "int": case "bigint": case "smallint": case "tinyint": w.Byte(0x26); w.Byte(_size); break;
            case "bit": w.Byte(0x68); w.Byte(1); break;
            case "float": case "real": w.Byte(0x6D); w.Byte(_size); break;
            case "uniqueidentifier": w.Byte(0x24); w.Byte(16); break;
            case "datetime": w.Byte(0x6F); w.Byte(8); break;
            case "date": w.Byte(0x28); break;
            // time and datetime2 always get scale 7, while SQL Server sends the declared scale.
            case "time": w.Byte(0x29); w.Byte(7); break;
            case "datetime2": w.Byte(0x2A); w.Byte(7); break;
            // The length is always 17, while SQL Server sends 5, 9, 13 or 17 depending on
            // precision.
            case "decimal": w.Byte(0x6A); w.Byte(17); w.Byte(_precision); w.Byte(_scale); break;
            case "binary": w.Byte(0xA5); w.UInt16(8000); break;
            default:
                // Every string column is sent as nvarchar of 8000 bytes or max, whatever its
                // declared type and length, while SQL Server sends the declared type and length.
                w.Byte(0xE7);
                w.UInt16(_max ? 0xFFFF : 8000);
                w.Bytes(Session.Collation);
                break;
        }
    }

    public void WriteValue(TokenWriter w, object v)
    {
        bool isNull = v == null || v == DBNull.Value;
        switch (_kind)
        {
            case "int": case "bigint": case "smallint": case "tinyint":
                if (isNull) { w.Byte(0); return; }
                long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                w.Byte(_size);
                byte[] b = BitConverter.GetBytes(l);
                w.Bytes(b.Take(_size).ToArray());
                return;
            case "bit":
                if (isNull) { w.Byte(0); return; }
                w.Byte(1);
                w.Byte(v is string s ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0) : Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0 ? 1 : 0);
                return;
            case "float": case "real":
                if (isNull) { w.Byte(0); return; }
                double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                w.Byte(_size);
                w.Bytes(_size == 4 ? BitConverter.GetBytes((float)d) : BitConverter.GetBytes(d));
                return;
            case "uniqueidentifier":
                if (isNull) { w.Byte(0); return; }
                w.Byte(16);
                w.Bytes(v is byte[] g ? g : Guid.Parse(Convert.ToString(v)).ToByteArray());
                return;
            case "datetime":
            {
                if (isNull) { w.Byte(0); return; }
                DateTime dt = Values.ParseDateTime(v);
                w.Byte(8);
                w.Int32((dt.Date - new DateTime(1900, 1, 1)).Days);
                w.Int32((int)Math.Round(dt.TimeOfDay.Ticks * 300m / 10000000m));
                return;
            }
            case "date":
            {
                if (isNull) { w.Byte(0); return; }
                int days = (Values.ParseDateTime(v).Date - new DateTime(1, 1, 1)).Days;
                w.Byte(3);
                w.Bytes(BitConverter.GetBytes(days).Take(3).ToArray());
                return;
            }
            case "time":
            {
                if (isNull) { w.Byte(0); return; }
                TimeSpan t = v is string ts ? TimeSpan.Parse(ts, CultureInfo.InvariantCulture) : Values.ParseDateTime(v).TimeOfDay;
                w.Byte(5);
                w.Bytes(BitConverter.GetBytes(t.Ticks).Take(5).ToArray());
                return;
            }
            case "datetime2":
            {
                if (isNull) { w.Byte(0); return; }
                DateTime dt = Values.ParseDateTime(v);
                w.Byte(8);
                w.Bytes(BitConverter.GetBytes(dt.TimeOfDay.Ticks).Take(5).ToArray());
                w.Bytes(BitConverter.GetBytes((dt.Date - new DateTime(1, 1, 1)).Days).Take(3).ToArray());
                return;
            }
            case "decimal":
            {
                if (isNull) { w.Byte(0); return; }
                decimal dec = Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture), _scale);
                decimal scaled = Math.Abs(dec) * (decimal)Math.Pow(10, _scale);
                int[] bits = decimal.GetBits(decimal.Truncate(scaled));
                w.Byte(17);
                w.Byte(dec < 0 ? 0 : 1);
                w.Int32(bits[0]); w.Int32(bits[1]); w.Int32(bits[2]); w.Int32(0);
                return;
            }
            case "binary":
            {
                if (isNull) { w.UInt16(0xFFFF); return; }
                byte[] data = (byte[])v;
                w.UInt16(data.Length);
                w.Bytes(data);
                return;
            }
            default:
            {
                string text = isNull ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
                if (_max)
                {
                    if (text == null) { w.Int64(-1); return; }
                    byte[] data = Encoding.Unicode.GetBytes(text);
                    w.Int64(data.Length);
                    if (data.Length > 0) { w.Int32(data.Length); w.Bytes(data); }
                    w.Int32(0);
                    return;
                }
                if (text == null) { w.UInt16(0xFFFF); return; }
                w.UsVarCharBytes(Encoding.Unicode.GetBytes(text));
                return;
            }
        }
    }
}
