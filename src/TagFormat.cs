/*
 * Turns raw tag bytes into a facility code and an ID, with one TagFormat subclass per bit layout.
 * Bits are numbered from the most significant bit of data[0], and every format in AllFormats
 * checks bits 0 to 7 against its own value before reading any field. SimpleTagFormat subclasses
 * supply only offsets, lengths and that value, and share one Decode that reads fields
 * most-significant bit first. TagFormat34Bit has its own Decode, which reads fields
 * least-significant bit first. getFormatByID maps a stored number to a format and falls back to
 * TagFormatUnknown, which never decodes.
 */
using System;
using System.Collections.Generic;

namespace RalriDor
	{
	internal abstract class		TagFormat
		{
		/// <summary>
		/// The formats are looked up here. Their first-byte values all differ, so for any array at
		/// most one of them returns true from Decode. TagFormatGeneric is not listed, so id 0
		/// resolves to an unknown format.
		/// </summary>
		public static readonly List<TagFormat>	AllFormats = new List<TagFormat>{ new TagFormat26Bit(), new TagFormat30Bit(), new TagFormat33Bit(), new TagFormat34Bit(),
			new TagFormat35Bit(), new TagFormat37Bit(), new TagFormatNedap(), new TagFormatInfinityRFID(), new TagFormatRosslare() };

		public abstract int				FormatID
			{
			get;
			}
		public abstract string			Name
			{
			get;
			}
		public abstract bool			IsBase
			{
			get;
			}
		public abstract bool			Decode(byte[] data,out int fc,out int id);
		public override string			ToString()
			{
			return(Name);
			}
		/// <summary>
		/// A linear search returns the first format with a matching FormatID. An unmatched number
		/// gets a new TagFormatUnknown carrying it, so the result is never null; for example, 7
		/// prints as "Unrecognized Format 7".
		/// </summary>
		public static TagFormat			getFormatByID(int id)
			{
			for(int i = 0;i < AllFormats.Count;i++)
				{
				if(AllFormats[i].FormatID == id)
					return(AllFormats[i]);
				}
			return(new TagFormatUnknown(id));
			}
		/// <summary>
		/// Reads length bits starting at bitOffset, walking each byte from its most significant
		/// bit, and makes the first bit read the highest bit of the result. For data {0x1A, 0x80},
		/// offset 4 and length 8 read 1010 then 1000, giving 168. A 32-bit read whose first bit is
		/// 1 comes back negative.
		/// </summary>
		protected int					GetBitSequence(byte[] data,int bitOffset,int length)
			{
			int					value;
			int					byteIndex;
			int					bitPosition;
			int					bitIndex;
			int					bitValue;

			if(length <= 0 || length > 32)
				throw new ArgumentOutOfRangeException("length","Length must be between 1 and 32");
			value = 0;
			for(int c = 0;c < length;c++)
				{
				bitIndex = bitOffset + c;
				byteIndex = bitIndex / 8;
				bitPosition = 7 - (bitIndex % 8);
				// The check runs per bit, so a read past the array throws instead of returning a
				// partial value. Decoders therefore throw on data shorter than their layout rather
				// than returning false.
				if(byteIndex >= data.Length)
					throw new ArgumentOutOfRangeException("bitOffset","Bit offset and length exceed data size");
				bitValue = ((data[byteIndex] >> bitPosition) & 0x01);
				value = (value << 1) | bitValue;
				}
			return(value);
			}
		/// <summary>
		/// Walks the same bits in the same order as GetBitSequence, but puts the first bit read in
		/// bit 0 of the result. For data {0x1A}, offset 0 and length 8 set bits 3, 4 and 6, giving
		/// 88 where GetBitSequence gives 26.
		/// </summary>
		protected int					GetBitSequenceLSB(byte[] data,int bitOffset,int length)
			{
			int					value;
			int					byteIndex;
			int					bitPosition;
			int					bitIndex;
			int					bitValue;

			if(length <= 0 || length > 32)
				throw new ArgumentOutOfRangeException("length","Length must be between 1 and 32");
			value = 0;
			for(int c = 0;c < length;c++)
				{
				bitIndex = bitOffset + c;
				byteIndex = bitIndex / 8;
				bitPosition = 7 - (bitIndex % 8);
				if(byteIndex >= data.Length)
					throw new ArgumentOutOfRangeException("bitOffset","Bit offset and length exceed data size");
				bitValue = ((data[byteIndex] >> bitPosition) & 0x01);
				value |= (bitValue << c);
				}
			return(value);
			}
		}
	/// <summary>
	/// Describes a layout purely by fields: a check range that must equal maskData, plus the
	/// facility code and ID ranges, each 1 to 32 bits long.
	/// </summary>
	internal abstract class			SimpleTagFormat : TagFormat
		{
		public abstract int				fcOffset
			{
			get;
			}
		public abstract int				fcLength
			{
			get;
			}
		public abstract int				idOffset
			{
			get;
			}
		public abstract int				idLength
			{
			get;
			}
		public abstract int				maskOffset
			{
			get;
			}
		public abstract int				maskLength
			{
			get;
			}
		public abstract int				maskData
			{
			get;
			}

		/// <summary>
		/// The check runs first, so a mismatched array needs only maskOffset + maskLength bits. A
		/// match then needs every bit up to the end of the later field, or GetBitSequence throws.
		/// </summary>
		public override bool			Decode(byte[] data,out int fc,out int id)
			{
			int					mask;

			mask = GetBitSequence(data,maskOffset,maskLength);
			if(mask != maskData)
				{
				fc = -1;
				id = -1;
				return(false);
				}
			fc = GetBitSequence(data,fcOffset,fcLength);
			id = GetBitSequence(data,idOffset,idLength);
			return(true);
			}
		}

	internal class					TagFormatGeneric : TagFormat
		{
		public override int				FormatID
			{
			get
				{
				return 0;
				}
			}
		public override string			Name
			{
			get
				{
				return "Generic";
				}
			}
		public override bool			IsBase
			{
			get
				{
				return false;
				}
			}
		public override bool			Decode(byte[] data,out int fc,out int id)
			{
			fc = 0;
			id = 0;
			return(false);
			}
		}

	/// <summary>
	/// First byte 26; the facility code is bits 9-16 and the ID bits 17-32, so 5 bytes are needed
	/// and bit 8 is not read.
	/// </summary>
	internal class					TagFormat26Bit : SimpleTagFormat
		{
		public override int				fcOffset
			{
			get
				{
				return 9;
				}
			}
		public override int				fcLength
			{
			get
				{
				return 8;
				}
			}
		public override int				idOffset
			{
			get
				{
				return 17;
				}
			}
		public override int				idLength
			{
			get
				{
				return 16;
				}
			}
		public override int				maskOffset
			{
			get
				{
				return 0;
				}
			}
		public override int				maskLength
			{
			get
				{
				return 8;
				}
			}
		public override int				maskData
			{
			get
				{
				return 26;
				}
			}
		public override int				FormatID
			{
			get
				{
				return 1;
				}
			}
		public override string			Name
			{
			get
				{
				return "EMX 26-bit";
				}
			}
		public override bool			IsBase
			{
			get
				{
				return true;
				}
			}
		}
	/// <summary>
	/// First byte 30; the facility code is the same as in the 26-bit layout, and a 20-bit ID in
	/// bits 17-36 still fits in 5 bytes.
	/// </summary>
	internal class					TagFormat30Bit : SimpleTagFormat
		{
		public override int				fcOffset
			{
			get
				{
				return 9;
				}
			}
		public override int				fcLength
			{
			get
				{
				return 8;
				}
			}
		public override int				idOffset
			{
			get
				{
				return 17;
				}
			}
		public override int				idLength
			{
			get
				{
				return 20;
				}
			}
		public override int				maskOffset
			{
			get
				{
				return 0;
				}
			}
		public override int				maskLength
			{
			get
				{
				return 8;
				}
			}
		public override int				maskData
			{
			get
				{
				return 30;
				}
			}
		public override int				FormatID
			{
			get
				{
				return 2;
				}
			}
		public override string			Name
			{
			get
				{
				return "EMX 30-bit";
				}
			}
		public override bool			IsBase
			{
			get
				{
				return true;
				}
			}
		}
	/// <summary>
	/// First byte 33; a 7-bit facility code in bits 9-15 and a 24-bit ID in bits 16-39 fill exactly
	/// 5 bytes.
	/// </summary>
	internal class					TagFormat33Bit : SimpleTagFormat
		{
		public override int				fcOffset
			{
			get
				{
				return 9;
				}
			}
		public override int				fcLength
			{
			get
				{
				return 7;
				}
			}
		public override int				idOffset
			{
			get
				{
				return 16;
				}
			}
		public override int				idLength
			{
			get
				{
				return 24;
				}
			}
		public override int				maskOffset
			{
			get
				{
				return 0;
				}
			}
		public override int				maskLength
			{
			get
				{
				return 8;
				}
			}
		public override int				maskData
			{
			get
				{
				return 33;
				}
			}
		public override int				FormatID
			{
			get
				{
				return 3;
				}
			}
		public override string			Name
			{
			get
				{
				return "EMX 33-bit";
				}
			}
		public override bool			IsBase
			{
			get
				{
				return true;
				}
			}
		}
	internal class					TagFormat34Bit : TagFormat
		{
		public override int				FormatID
			{
			get
				{
				return 4;
				}
			}
		public override string			Name
			{
			get
				{
				return "EMX 34-bit";
				}
			}
		public override bool			IsBase
			{
			get
				{
				return true;
				}
			}
		/// <summary>
		/// Both fields are read least-significant bit first, which SimpleTagFormat cannot express.
		/// The 19-bit ID comes first, in bits 9-27, and the 13-bit facility code follows in bits
		/// 28-40, so 6 bytes are needed.
		/// </summary>
		public override bool			Decode(byte[] data,out int fc,out int id)
			{
			int					mask;

			mask = GetBitSequence(data,0,8);
			if(mask != 34)
				{
				fc = -1;
				id = -1;
				return(false);
				}
			fc = GetBitSequenceLSB(data,28,13);
			id = GetBitSequenceLSB(data,9,19);
			return(true);
			}
		}
	/// <summary>
	/// First byte 35; bits 8 and 9 are skipped, the 12-bit facility code is bits 10-21 and the
	/// 20-bit ID bits 22-41, so 6 bytes are needed.
	/// </summary>
	internal class					TagFormat35Bit : SimpleTagFormat
		{
		public override int				fcOffset
			{
			get
				{
				return 10;
				}
			}
		public override int				fcLength
			{
			get
				{
				return 12;
				}
			}
		public override int				idOffset
			{
			get
				{
				return 22;
				}
			}
		public override int				idLength
			{
			get
				{
				return 20;
				}
			}
		public override int				maskOffset
			{
			get
				{
				return 0;
				}
			}
		public override int				maskLength
			{
			get
				{
				return 8;
				}
			}
		public override int				maskData
			{
			get
				{
				return 35;
				}
			}
		public override int				FormatID
			{
			get
				{
				return 5;
				}
			}
		public override string			Name
			{
			get
				{
				return "EMX 35-bit";
				}
			}
		public override bool			IsBase
			{
			get
				{
				return true;
				}
			}
		}
	/// <summary>
	/// First byte 37; the facility code is as in the 33-bit layout, with a 28-bit ID in bits 16-43,
	/// so 6 bytes are needed.
	/// </summary>
	internal class					TagFormat37Bit : SimpleTagFormat
		{
		public override int				fcOffset
			{
			get
				{
				return 9;
				}
			}
		public override int				fcLength
			{
			get
				{
				return 7;
				}
			}
		public override int				idOffset
			{
			get
				{
				return 16;
				}
			}
		public override int				idLength
			{
			get
				{
				return 28;
				}
			}
		public override int				maskOffset
			{
			get
				{
				return 0;
				}
			}
		public override int				maskLength
			{
			get
				{
				return 8;
				}
			}
		public override int				maskData
			{
			get
				{
				return 37;
				}
			}
		public override int				FormatID
			{
			get
				{
				return 6;
				}
			}
		public override string			Name
			{
			get
				{
				return "EMX 37-bit";
				}
			}
		public override bool			IsBase
			{
			get
				{
				return true;
				}
			}
		}
	/// <summary>
	/// First byte 78; bits 8-24 are not read, the facility code is bits 25-32 and the ID bits
	/// 33-48, so 7 bytes are needed.
	/// </summary>
	internal class					TagFormatNedap : SimpleTagFormat
		{
		public override int				fcOffset
			{
			get
				{
				return 25;
				}
			}
		public override int				fcLength
			{
			get
				{
				return 8;
				}
			}
		public override int				idOffset
			{
			get
				{
				return 33;
				}
			}
		public override int				idLength
			{
			get
				{
				return 16;
				}
			}
		public override int				maskOffset
			{
			get
				{
				return 0;
				}
			}
		public override int				maskLength
			{
			get
				{
				return 8;
				}
			}
		public override int				maskData
			{
			get
				{
				return 78;
				}
			}
		public override int				FormatID
			{
			get
				{
				return 12;
				}
			}
		public override string			Name
			{
			get
				{
				return "Nedap";
				}
			}
		public override bool			IsBase
			{
			get
				{
				return false;
				}
			}
		}
	/// <summary>
	/// First byte 172; the facility code is in bits 72-79 and the ID in bits 80-95, so the array
	/// must be at least 12 bytes.
	/// </summary>
	internal class					TagFormatInfinityRFID : SimpleTagFormat
		{
		public override int				fcOffset
			{
			get
				{
				return 72;
				}
			}
		public override int				fcLength
			{
			get
				{
				return 8;
				}
			}
		public override int				idOffset
			{
			get
				{
				return 80;
				}
			}
		public override int				idLength
			{
			get
				{
				return 16;
				}
			}
		public override int				maskOffset
			{
			get
				{
				return 0;
				}
			}
		public override int				maskLength
			{
			get
				{
				return 8;
				}
			}
		public override int				maskData
			{
			get
				{
				return 172;
				}
			}
		public override int				FormatID
			{
			get
				{
				return 14;
				}
			}
		public override string			Name
			{
			get
				{
				return "Infinity RFID";
				}
			}
		public override bool			IsBase
			{
			get
				{
				return false;
				}
			}
		}
	/// <summary>
	/// First byte must be zero; the facility code is in bits 32-39 and the ID in bits 40-55, so 7
	/// bytes are needed.
	/// </summary>
	internal class					TagFormatRosslare : SimpleTagFormat
		{
		public override int				fcOffset
			{
			get
				{
				return 32;
				}
			}
		public override int				fcLength
			{
			get
				{
				return 8;
				}
			}
		public override int				idOffset
			{
			get
				{
				return 40;
				}
			}
		public override int				idLength
			{
			get
				{
				return 16;
				}
			}
		public override int				maskOffset
			{
			get
				{
				return 0;
				}
			}
		public override int				maskLength
			{
			get
				{
				return 8;
				}
			}
		public override int				maskData
			{
			get
				{
				return 0;
				}
			}
		public override int				FormatID
			{
			get
				{
				return 19;
				}
			}
		public override string			Name
			{
			get
				{
				return "Rosslare";
				}
			}
		public override bool			IsBase
			{
			get
				{
				return false;
				}
			}
		}
	/// <summary>
	/// Returned by getFormatByID for numbers not in AllFormats; it keeps the number for FormatID
	/// and Name and always fails to decode, giving -1 for both outputs.
	/// </summary>
	internal class					TagFormatUnknown : TagFormat
		{
		private readonly int			_formatID;

		public						TagFormatUnknown(int formatID)
			{
			_formatID = formatID;
			}
		public override int				FormatID
			{
			get
				{
				return(_formatID);
				}
			}
		public override string			Name
			{
			get
				{
				return(String.Format("Unrecognized Format {0}",_formatID));
				}
			}
		public override bool			IsBase
			{
			get
				{
				return(false);
				}
			}
		public override bool			Decode(byte[] data,out int fc,out int id)
			{
			fc = -1;
			id = -1;
			return(false);
			}
		}
	}
