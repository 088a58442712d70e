/*
 * Defines a protobuf-net message that pairs two long amounts with a resource type at fields 1 to
 * 3. Each property is skipped when it equals its declared default, so a freshly constructed
 * message with no extension data encodes to zero bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace pb{
	[SerializableAttribute, ProtoContract(Name=@"Production")]
	public class Production : IExtensible
	{
		private long _producHour = default(long);
		[DefaultValue(default(long))]
		[ProtoMember(1, IsRequired = false, Name=@"producHour", DataFormat = DataFormat.TwosComplement)]
		public long producHour{
			get{ return _producHour; }
			set{ _producHour = value; }
		}
		private long _capacityLimit = default(long);
		[DefaultValue(default(long))]
		[ProtoMember(2, IsRequired = false, Name=@"capacityLimit", DataFormat = DataFormat.TwosComplement)]
		public long capacityLimit{
			get{ return _capacityLimit; }
			set{ _capacityLimit = value; }
		}
		/// <summary>
		/// The initializer and the DefaultValue attribute must name the same member, GOLD;
		/// otherwise a GOLD value left off the wire would come back as a different type when read.
		/// </summary>
		private ResourceType _type = ResourceType.GOLD;
		[DefaultValue(ResourceType.GOLD)]
		[ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public ResourceType type{
			get{ return _type; }
			set{ _type = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// As in the other messages, fields this class does not declare are held here and survive a
		/// read-and-write round trip.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing){
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
