/*
 * A protobuf-net message that carries an account, a role name and a male flag as fields 1 to 3.
 * Each field starts at the value its DefaultValue attribute declares, and unrecognised fields read
 * during deserialization are kept in extensionObject.
 */
using System;
using ProtoBuf;
namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateRoleReq")]
	public class CreateRoleReq : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		
		private string _account = @"";
		/// <summary>
		/// The tag numbers, not the property names, identify fields on the wire, so renumbering
		/// breaks compatibility with existing peers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(@"")]
		public string account
		{
			get { return _account; }
			set { _account = value; }
		}

		private string _RoleName = @"";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(@"")]
		public string RoleName
		{
			get { return _RoleName; }
			set { _RoleName = value; }
		}
		private bool _isMale = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isMale", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool isMale
		{
			get { return _isMale; }
			set { _isMale = value; }
		}

		/// <summary>
		/// Hands protobuf-net the backing store for those unrecognised fields.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
