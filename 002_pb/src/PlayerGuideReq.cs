/*
 * Defines a protobuf-net message that carries one optional integer step as field 1. A zero step is
 * left off the wire because it equals the declared default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace pb{
	[SerializableAttribute, ProtoContract(Name=@"PlayerGuideReq")]
	public class PlayerGuideReq : IExtensible
	{
		private int _newPlayerStep = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"newPlayerStep", DataFormat = DataFormat.TwosComplement)]
		public int newPlayerStep{
			get{ return _newPlayerStep; }
			set{ _newPlayerStep = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// Creates the extension store only on request, so fields with unrecognised numbers read
		/// during deserialization are kept and written back out.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing){
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
