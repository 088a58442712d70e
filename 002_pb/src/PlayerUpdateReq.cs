/*
 * Defines a protobuf-net message with an int at field 1 and a long at field 2; each is skipped
 * when zero and read back as zero when absent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace pb{
	[SerializableAttribute, ProtoContract(Name=@"PlayerUpdateReq")]
	public class PlayerUpdateReq : IExtensible
	{
		/// <summary>
		/// The field numbers 1 and 2, not the property names, identify the values on the wire, so
		/// renumbering breaks compatibility with peers.
		/// </summary>
		private int _ID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
		public int ID{
			get{ return _ID; }
			set{ _ID = value; }
		}
		/// <summary>
		/// TwosComplement is plain varint encoding, so a negative uID such as -1 costs ten bytes
		/// rather than one.
		/// </summary>
		private long _uID = default(long);
		[DefaultValue(default(long))]
		[ProtoMember(2, IsRequired = false, Name=@"uID", DataFormat = DataFormat.TwosComplement)]
		public long uID{
			get{ return _uID; }
			set{ _uID = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing){
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
