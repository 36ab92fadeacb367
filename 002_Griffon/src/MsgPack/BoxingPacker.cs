/*
 * Converts boxed .NET values to MessagePack bytes and back without needing type information up
 * front. `Pack` inspects each value's runtime type and recurses into dictionaries and arrays,
 * writing through a `MsgPackWriter`. `Unpack` reads one token at a time from a `MsgPackReader` and
 * rebuilds boxed numbers, booleans, null, byte arrays for raw data, `object[]` for arrays and
 * `Dictionary<object, object>` for maps. The public overloads only wrap a stream or byte buffer
 * around these recursive cores.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace MsgPack
{
  public class BoxingPacker
  {
    /// <summary>
    /// The open generic `KeyValuePair&lt;,&gt;` definition, cached once so arrays of any
    /// `KeyValuePair&lt;K,V&gt;` can be recognised by comparing generic type definitions.
    /// </summary>
    static Type KeyValuePairDefinitionType;
    static BoxingPacker()
    {
      KeyValuePairDefinitionType = typeof(KeyValuePair<object, object>).GetGenericTypeDefinition();
    }

    public BoxingPacker()
    {
    }

    /// <summary>
    /// A fresh writer wraps the caller's stream; the stream is left open and its position advances
    /// by the bytes written.
    /// </summary>
    public void Pack(Stream strm, object o)
    {
      MsgPackWriter writer = new MsgPackWriter(strm);
      Pack(writer, o);
    }

    /// <summary>
    /// `ToArray` copies the written bytes out before the `using` block disposes the stream.
    /// </summary>
    public byte[] Pack(object o)
    {
      using (var strm = new MemoryStream())
      {
        Pack(strm, o);
        return strm.ToArray();
      }
    }

    /// <summary>
    /// Recursive; nesting depth follows the object graph, and each level is written in depth-first
    /// order.
    /// </summary>
    void Pack(MsgPackWriter writer, object o)
    {
      if (o == null)
      {
        writer.WriteNil();
        return;
      }

      var type = o.GetType();

      // Only the listed primitives are handled. Other primitives such as `char` or `IntPtr` reach
      // the `NotSupportedException` below.
      if (type.IsPrimitive)
      {
        if (type.Equals(typeof(int))) { writer.Write((int)o); }
        else if (type.Equals(typeof(uint))) { writer.Write((uint)o); }
        else if (type.Equals(typeof(float))) { writer.Write((float)o); }
        else if (type.Equals(typeof(double))) { writer.Write((double)o); }
        else if (type.Equals(typeof(long))) { writer.Write((long)o); }
        else if (type.Equals(typeof(ulong))) { writer.Write((ulong)o); }
        else if (type.Equals(typeof(bool))) { writer.Write((bool)o); }
        else if (type.Equals(typeof(byte))) { writer.Write((byte)o); }
        else if (type.Equals(typeof(sbyte))) { writer.Write((sbyte)o); }
        else if (type.Equals(typeof(short))) { writer.Write((short)o); }
        else if (type.Equals(typeof(ushort))) { writer.Write((ushort)o); }
        else
        {
          throw new NotSupportedException();
        }
        return;
      }

      // Strings are tested before the dictionary and array branches so they are written as a
      // single value.
      var str = o as string;
      if (str != null) { writer.Write(str); return; }

      // Any non-generic `IDictionary` is written as a map header with its `Count`, followed by key
      // and value packed alternately for each entry.
      var dict = o as IDictionary;
      if (dict != null)
      {
        writer.WriteMapHeader(dict.Count);
        foreach (DictionaryEntry e in dict)
        {
          Pack(writer, e.Key);
          Pack(writer, e.Value);
        }
      }
      else if (type.IsArray)
      {
        Array array = (Array)o;
        var elementType = type.GetElementType();
        // An array of key/value pairs becomes a map, not an array. For example, a two-element
        // `KeyValuePair<string,int>[]` writes a map header of 2 and then four packed values.
        // Reflection reads `Key` and `Value` because the element type varies.
        if (elementType.IsGenericType && elementType.GetGenericTypeDefinition().Equals(KeyValuePairDefinitionType))
        {
          var keyProp = elementType.GetProperty("Key");
          var valueProp = elementType.GetProperty("Value");
          writer.WriteMapHeader(array.Length);
          for (int i = 0; i < array.Length; i++)
          {
            var v = array.GetValue(i);
            Pack(writer, keyProp.GetValue(v, null));
            Pack(writer, valueProp.GetValue(v, null));
          }
        }
        else
        {
          // All other arrays, `byte[]` included, are written element by element under an array
          // header, not as raw data.
          writer.WriteArrayHeader(array.Length);
          for (int i = 0; i < array.Length; i++)
          {
            var v = array.GetValue(i);
            Pack(writer, v);
          }
        }
      }
      else
      {
        // Values that are neither primitive, string, dictionary nor array, such as a `List<T>`,
        // are rejected.
        throw new NotSupportedException();
      }
    }

    public object Unpack(Stream strm)
    {
      MsgPackReader reader = new MsgPackReader(strm);
      // The stream is passed down so raw lengths can be checked against the bytes that remain.
      return Unpack(reader, strm);
    }

    public object Unpack(byte[] buf, int offset, int size)
    {
      // The `MemoryStream` covers only `size` bytes from `offset`; it is seekable, so the
      // raw-length check applies.
      using (MemoryStream strm = new MemoryStream(buf, offset, size))
      {
        return Unpack(strm);
      }
    }

    public object Unpack(byte[] buf)
    {
      return Unpack(buf, 0, buf.Length);
    }

    object Unpack(MsgPackReader reader)
    {
      // Without a stream, the raw-length check below is skipped.
      return Unpack(reader, null);
    }

    object Unpack(MsgPackReader reader, Stream strm)
    {
      // `Read` returning false means no token could be read, which is treated as malformed input.
      if (!reader.Read())
      {
        throw new FormatException();
      }

      switch (reader.Type)
      {
        case TypePrefixes.Int8:
        case TypePrefixes.Int16:
        case TypePrefixes.Int32:
        case TypePrefixes.NegativeFixNum:
        case TypePrefixes.PositiveFixNum:
          return reader.ValueSigned;
        case TypePrefixes.Int64:
          return reader.ValueSigned64;
        case TypePrefixes.UInt8:
        case TypePrefixes.UInt16:
        case TypePrefixes.UInt32:
          return reader.ValueUnsigned;
        case TypePrefixes.UInt64:
          return reader.ValueUnsigned64;
        case TypePrefixes.True:
          return true;
        case TypePrefixes.False:
          return false;
        case TypePrefixes.Float:
          return reader.ValueFloat;
        case TypePrefixes.Double:
          return reader.ValueDouble;
        case TypePrefixes.Nil:
          return null;
        case TypePrefixes.Raw16:
        case TypePrefixes.Raw32:
        case TypePrefixes.FixRaw:
          {
            // On a seekable stream, a raw header longer than the remaining bytes is rejected
            // before the buffer is allocated. For example, a header claiming 1000 bytes with 10
            // left throws here.
            if (strm != null && strm.CanSeek && reader.Length > strm.Length - strm.Position)
            {
              throw new FormatException();
            }
            // Strings written by `Pack` come back as `byte[]`, not `string`.
            byte[] buf = new byte[reader.Length];
            reader.ReadValueRaw(buf, 0, buf.Length);
            return buf;
          }
        case TypePrefixes.Array16:
        case TypePrefixes.Array32:
        case TypePrefixes.FixArray:
          {
            // Each element is unpacked recursively; there is no length check before the loop.
            long count = reader.Length;
            List<object> obj = new List<object>();
            for (long i = 0; i < count; i++)
            {
              obj.Add(Unpack(reader, strm));
            }
            return obj.ToArray();
          }
        case TypePrefixes.Map16:
        case TypePrefixes.Map32:
        case TypePrefixes.FixMap:
          {
            IDictionary<object, object> dict = new Dictionary<object, object>();
            // `Add` throws on a repeated key and on a nil key. Byte-array keys compare by
            // reference, so two equal raw keys do not count as duplicates.
            var length = (int)reader.Length;
            for (int i = 0; i < length; i++)
            {
              var key = Unpack(reader, strm);
              var value = Unpack(reader, strm);
              dict.Add(key, value);
            }
            return dict;
          }
        default:
          // Any type prefix not listed above makes the whole unpack fail.
          throw new FormatException();
      }
    }
  }
}
