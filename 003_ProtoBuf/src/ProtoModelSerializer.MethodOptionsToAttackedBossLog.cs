/*
 * Converts descriptor option records, source-location records, uninterpreted option parts, an
 * achievement-type enum and a boss-attack log to and from protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader through static Write and Read overloads picked by
 * parameter type. Every message Write first rejects derived types, writes each set field as a
 * header and a value, wraps nested messages between StartSubItem and EndSubItem, and ends by
 * writing stored extension data. Every message Read loops over field headers until the reader
 * reports the end of the message. It creates its target object only when needed and registers it
 * with NoteObject, then chooses a case by field number. Unhandled field numbers go to
 * AppendExtensionData, so a later Write can emit them again. Nested messages are decoded by
 * calling the matching Read overload inside a sub-item bracket, so the overloads call one another
 * recursively.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoModelSerializer : TypeModel
{
	/// <summary>
	/// Decodes a method descriptor: field 1 is name, 2 input_type, 3 output_type and 4 the nested
	/// options, and any other number is kept as extension data. A non-null instance passed in is
	/// filled in place, so new fields are merged over existing ones; the result is that instance or
	/// a new one, and is never null.
	/// </summary>
	private static google.protobuf.MethodDescriptorProto Read(google.protobuf.MethodDescriptorProto method_descriptor_proto, ProtoReader protoReader)
	{
		int num;
		// ReadFieldHeader returns 0 once the current message or sub-item is used up, which ends
		// the loop; each case must consume its field's payload before looping, or the next header
		// read would start in the middle of a value.
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			string text;
			// The cases are split at 2 to narrow the checks; the loop guard keeps num above 0, so
			// in this branch only 1 and 2 reach a case.
			if (num <= 2)
			{
				if (num != 1)
				{
					if (num == 2)
					{
						// The object is built only when a field arrives, and NoteObject registers
						// it with the reader right after construction, before any value is read
						// into it.
						if (method_descriptor_proto == null)
						{
							google.protobuf.MethodDescriptorProto methodDescriptorProto = new google.protobuf.MethodDescriptorProto();
							ProtoReader.NoteObject(methodDescriptorProto, protoReader);
							method_descriptor_proto = methodDescriptorProto;
						}
						// A null result leaves any existing input_type as it was; either way the
						// loop moves on to the next header.
						text = protoReader.ReadString();
						if (text != null)
						{
							method_descriptor_proto.input_type = text;
							continue;
						}
						continue;
					}
				}
				else
				{
					if (method_descriptor_proto == null)
					{
						google.protobuf.MethodDescriptorProto methodDescriptorProto2 = new google.protobuf.MethodDescriptorProto();
						ProtoReader.NoteObject(methodDescriptorProto2, protoReader);
						method_descriptor_proto = methodDescriptorProto2;
					}
					text = protoReader.ReadString();
					if (text != null)
					{
						method_descriptor_proto.name = text;
						continue;
					}
					continue;
				}
			}
			else
			{
				// This branch handles 3 and 4; other numbers above 2 match neither test and fall
				// through to the extension-data step below.
				if (num != 3)
				{
					if (num == 4)
					{
						if (method_descriptor_proto == null)
						{
							google.protobuf.MethodDescriptorProto methodDescriptorProto3 = new google.protobuf.MethodDescriptorProto();
							ProtoReader.NoteObject(methodDescriptorProto3, protoReader);
							method_descriptor_proto = methodDescriptorProto3;
						}
						// The current options object is passed in, so repeated field-4 records
						// merge into one instance instead of replacing it; StartSubItem and
						// EndSubItem bound the length-delimited payload so the nested Read stops
						// at its end.
						google.protobuf.MethodOptions o = method_descriptor_proto.options;
						SubItemToken token = ProtoReader.StartSubItem(protoReader);
						google.protobuf.MethodOptions methodOptions = ProtoModelSerializer.Read(o, protoReader);
						ProtoReader.EndSubItem(token, protoReader);
						if (methodOptions != null)
						{
							method_descriptor_proto.options = methodOptions;
							continue;
						}
						continue;
					}
				}
				else
				{
					if (method_descriptor_proto == null)
					{
						google.protobuf.MethodDescriptorProto methodDescriptorProto4 = new google.protobuf.MethodDescriptorProto();
						ProtoReader.NoteObject(methodDescriptorProto4, protoReader);
						method_descriptor_proto = methodDescriptorProto4;
					}
					text = protoReader.ReadString();
					if (text != null)
					{
						method_descriptor_proto.output_type = text;
						continue;
					}
					continue;
				}
			}
			// Reached for any unhandled number, e.g. num = 7 passes every test above, the object
			// is created if needed, and AppendExtensionData stores the raw field so it can be
			// written out again.
			if (method_descriptor_proto == null)
			{
				google.protobuf.MethodDescriptorProto methodDescriptorProto5 = new google.protobuf.MethodDescriptorProto();
				ProtoReader.NoteObject(methodDescriptorProto5, protoReader);
				method_descriptor_proto = methodDescriptorProto5;
			}
			protoReader.AppendExtensionData(method_descriptor_proto);
		}
		// Input with no headers at all still yields a new, registered instance, so callers never
		// receive null.
		if (method_descriptor_proto == null)
		{
			google.protobuf.MethodDescriptorProto methodDescriptorProto6 = new google.protobuf.MethodDescriptorProto();
			ProtoReader.NoteObject(methodDescriptorProto6, protoReader);
			method_descriptor_proto = methodDescriptorProto6;
		}
		return method_descriptor_proto;
	}

	/// <summary>
	/// Encodes method options: each uninterpreted option goes out as a length-delimited field 999,
	/// then stored extension data follows; a null list writes nothing for that field.
	/// </summary>
	private static void Write(google.protobuf.MethodOptions method_options, ProtoWriter protoWriter)
	{
		// The runtime type must match exactly; an instance of a derived type goes to
		// ThrowUnexpectedSubtype instead of being written as the base type.
		if (method_options.GetType() != typeof(google.protobuf.MethodOptions))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.MethodOptions), method_options.GetType());
		}
		List<google.protobuf.UninterpretedOption> uninterpretedOption = method_options.uninterpreted_option;
		if (uninterpretedOption != null)
		{
			List<google.protobuf.UninterpretedOption> list = uninterpretedOption;
			foreach (google.protobuf.UninterpretedOption current in list)
			{
				// Each list element gets its own header, so a list of three entries writes three
				// field-999 records; the sub-item bracket lets the nested bytes be prefixed with
				// their length.
				ProtoWriter.WriteFieldHeader(999, WireType.String, protoWriter);
				SubItemToken token = ProtoWriter.StartSubItem(current, protoWriter);
				ProtoModelSerializer.Write(current, protoWriter);
				ProtoWriter.EndSubItem(token, protoWriter);
			}
		}
		// Unknown fields captured by the Read overload are written last, after all known fields.
		ProtoWriter.AppendExtensionData(method_options, protoWriter);
	}

	/// <summary>
	/// Decodes method options: field 999 holds repeated uninterpreted options and every other
	/// number goes to extension data; the result is never null.
	/// </summary>
	private static google.protobuf.MethodOptions Read(google.protobuf.MethodOptions method_options, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 999)
			{
				if (method_options == null)
				{
					google.protobuf.MethodOptions methodOptions = new google.protobuf.MethodOptions();
					ProtoReader.NoteObject(methodOptions, protoReader);
					method_options = methodOptions;
				}
				protoReader.AppendExtensionData(method_options);
			}
			else
			{
				if (method_options == null)
				{
					google.protobuf.MethodOptions methodOptions2 = new google.protobuf.MethodOptions();
					ProtoReader.NoteObject(methodOptions2, protoReader);
					method_options = methodOptions2;
				}
				List<google.protobuf.UninterpretedOption> list = method_options.uninterpreted_option;
				if (list == null)
				{
					list = new List<google.protobuf.UninterpretedOption>();
				}
				// The do/while reads one entry, then TryReadFieldHeader takes the next header only
				// if it has the same number, so a run of consecutive 999 records is read here
				// while a different number is left for the outer loop.
				int fieldNumber = protoReader.FieldNumber;
				do
				{
					List<google.protobuf.UninterpretedOption> items = list;
					SubItemToken token = ProtoReader.StartSubItem(protoReader);
					// Each entry is read into a new object (null seed), so entries never share an
					// instance.
					google.protobuf.UninterpretedOption value = ProtoModelSerializer.Read((google.protobuf.UninterpretedOption)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					items.Add(value);
				}
				while (protoReader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (method_options == null)
		{
			google.protobuf.MethodOptions methodOptions3 = new google.protobuf.MethodOptions();
			ProtoReader.NoteObject(methodOptions3, protoReader);
			method_options = methodOptions3;
		}
		return method_options;
	}

	/// <summary>
	/// Encodes a service descriptor in field order: name (1), each method (2), options (3), then
	/// extension data.
	/// </summary>
	private static void Write(google.protobuf.ServiceDescriptorProto service_descriptor_proto, ProtoWriter protoWriter)
	{
		if (service_descriptor_proto.GetType() != typeof(google.protobuf.ServiceDescriptorProto))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.ServiceDescriptorProto), service_descriptor_proto.GetType());
		}
		string text = service_descriptor_proto.name;
		if (text != null)
		{
			// Null and empty names are both skipped, so a reader sees field 1 as absent in either
			// case.
			if (text != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
				ProtoWriter.WriteString(text, protoWriter);
			}
		}
		// Each method is written as its own length-delimited field-2 record through the
		// MethodDescriptorProto Write overload; a null list emits nothing.
		List<google.protobuf.MethodDescriptorProto> method = service_descriptor_proto.method;
		if (method != null)
		{
			List<google.protobuf.MethodDescriptorProto> list = method;
			foreach (google.protobuf.MethodDescriptorProto current in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
				SubItemToken token = ProtoWriter.StartSubItem(current, protoWriter);
				ProtoModelSerializer.Write(current, protoWriter);
				ProtoWriter.EndSubItem(token, protoWriter);
			}
		}
		// Options are written only when present; an options object with no entries and no
		// extension data still produces a field-3 header with a zero-length body.
		google.protobuf.ServiceOptions options = service_descriptor_proto.options;
		if (options != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter);
			SubItemToken token2 = ProtoWriter.StartSubItem(options, protoWriter);
			ProtoModelSerializer.Write(options, protoWriter);
			ProtoWriter.EndSubItem(token2, protoWriter);
		}
		ProtoWriter.AppendExtensionData(service_descriptor_proto, protoWriter);
	}

	/// <summary>
	/// Decodes a service descriptor: field 2 (repeated methods) is tested first, then name (1) and
	/// options (3), and other numbers are kept as extension data; a null seed yields a new
	/// instance.
	/// </summary>
	private static google.protobuf.ServiceDescriptorProto Read(google.protobuf.ServiceDescriptorProto service_descriptor_proto, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			string text;
			if (num == 2)
			{
				if (service_descriptor_proto == null)
				{
					google.protobuf.ServiceDescriptorProto serviceDescriptorProto = new google.protobuf.ServiceDescriptorProto();
					ProtoReader.NoteObject(serviceDescriptorProto, protoReader);
					service_descriptor_proto = serviceDescriptorProto;
				}
				List<google.protobuf.MethodDescriptorProto> list = service_descriptor_proto.method;
				if (list == null)
				{
					list = new List<google.protobuf.MethodDescriptorProto>();
				}
				// Consecutive field-2 records are taken in this inner loop; each method is decoded
				// from scratch by the MethodDescriptorProto Read above, within its own sub-item
				// bounds.
				int fieldNumber = protoReader.FieldNumber;
				do
				{
					List<google.protobuf.MethodDescriptorProto> items = list;
					SubItemToken token = ProtoReader.StartSubItem(protoReader);
					google.protobuf.MethodDescriptorProto value = ProtoModelSerializer.Read((google.protobuf.MethodDescriptorProto)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					items.Add(value);
				}
				while (protoReader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (num == 1)
			{
				if (service_descriptor_proto == null)
				{
					google.protobuf.ServiceDescriptorProto serviceDescriptorProto2 = new google.protobuf.ServiceDescriptorProto();
					ProtoReader.NoteObject(serviceDescriptorProto2, protoReader);
					service_descriptor_proto = serviceDescriptorProto2;
				}
				text = protoReader.ReadString();
				if (text != null)
				{
					service_descriptor_proto.name = text;
					continue;
				}
				continue;
			}
			if (num == 3)
			{
				if (service_descriptor_proto == null)
				{
					google.protobuf.ServiceDescriptorProto serviceDescriptorProto3 = new google.protobuf.ServiceDescriptorProto();
					ProtoReader.NoteObject(serviceDescriptorProto3, protoReader);
					service_descriptor_proto = serviceDescriptorProto3;
				}
				// As with method options, the existing ServiceOptions is passed in so repeated
				// field-3 records merge into one instance.
				google.protobuf.ServiceOptions o = service_descriptor_proto.options;
				SubItemToken token2 = ProtoReader.StartSubItem(protoReader);
				google.protobuf.ServiceOptions serviceOptions = ProtoModelSerializer.Read(o, protoReader);
				ProtoReader.EndSubItem(token2, protoReader);
				if (serviceOptions != null)
				{
					service_descriptor_proto.options = serviceOptions;
					continue;
				}
				continue;
			}
			if (service_descriptor_proto == null)
			{
				google.protobuf.ServiceDescriptorProto serviceDescriptorProto4 = new google.protobuf.ServiceDescriptorProto();
				ProtoReader.NoteObject(serviceDescriptorProto4, protoReader);
				service_descriptor_proto = serviceDescriptorProto4;
			}
			protoReader.AppendExtensionData(service_descriptor_proto);
		}
		if (service_descriptor_proto == null)
		{
			google.protobuf.ServiceDescriptorProto serviceDescriptorProto5 = new google.protobuf.ServiceDescriptorProto();
			ProtoReader.NoteObject(serviceDescriptorProto5, protoReader);
			service_descriptor_proto = serviceDescriptorProto5;
		}
		return service_descriptor_proto;
	}

	/// <summary>
	/// Same layout as the MethodOptions writer: uninterpreted options as repeated field 999, then
	/// extension data.
	/// </summary>
	private static void Write(google.protobuf.ServiceOptions service_options, ProtoWriter protoWriter)
	{
		if (service_options.GetType() != typeof(google.protobuf.ServiceOptions))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.ServiceOptions), service_options.GetType());
		}
		List<google.protobuf.UninterpretedOption> uninterpretedOption = service_options.uninterpreted_option;
		if (uninterpretedOption != null)
		{
			List<google.protobuf.UninterpretedOption> list = uninterpretedOption;
			foreach (google.protobuf.UninterpretedOption current in list)
			{
				ProtoWriter.WriteFieldHeader(999, WireType.String, protoWriter);
				SubItemToken token = ProtoWriter.StartSubItem(current, protoWriter);
				ProtoModelSerializer.Write(current, protoWriter);
				ProtoWriter.EndSubItem(token, protoWriter);
			}
		}
		ProtoWriter.AppendExtensionData(service_options, protoWriter);
	}

	/// <summary>
	/// Follows the MethodOptions reader: field-999 entries are read in runs, other numbers become
	/// extension data, and even empty input returns a non-null instance.
	/// </summary>
	private static google.protobuf.ServiceOptions Read(google.protobuf.ServiceOptions service_options, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 999)
			{
				if (service_options == null)
				{
					google.protobuf.ServiceOptions serviceOptions = new google.protobuf.ServiceOptions();
					ProtoReader.NoteObject(serviceOptions, protoReader);
					service_options = serviceOptions;
				}
				protoReader.AppendExtensionData(service_options);
			}
			else
			{
				if (service_options == null)
				{
					google.protobuf.ServiceOptions serviceOptions2 = new google.protobuf.ServiceOptions();
					ProtoReader.NoteObject(serviceOptions2, protoReader);
					service_options = serviceOptions2;
				}
				List<google.protobuf.UninterpretedOption> list = service_options.uninterpreted_option;
				if (list == null)
				{
					list = new List<google.protobuf.UninterpretedOption>();
				}
				int fieldNumber = protoReader.FieldNumber;
				do
				{
					List<google.protobuf.UninterpretedOption> items = list;
					SubItemToken token = ProtoReader.StartSubItem(protoReader);
					google.protobuf.UninterpretedOption value = ProtoModelSerializer.Read((google.protobuf.UninterpretedOption)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					items.Add(value);
				}
				while (protoReader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (service_options == null)
		{
			google.protobuf.ServiceOptions serviceOptions3 = new google.protobuf.ServiceOptions();
			ProtoReader.NoteObject(serviceOptions3, protoReader);
			service_options = serviceOptions3;
		}
		return service_options;
	}

	/// <summary>
	/// Writes each location as a length-delimited field-1 record, then extension data; a null list
	/// writes only the extension data.
	/// </summary>
	private static void Write(google.protobuf.SourceCodeInfo source_code_info, ProtoWriter protoWriter)
	{
		if (source_code_info.GetType() != typeof(google.protobuf.SourceCodeInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.SourceCodeInfo), source_code_info.GetType());
		}
		List<google.protobuf.SourceCodeInfo.Location> location = source_code_info.location;
		if (location != null)
		{
			List<google.protobuf.SourceCodeInfo.Location> list = location;
			foreach (google.protobuf.SourceCodeInfo.Location current in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
				SubItemToken token = ProtoWriter.StartSubItem(current, protoWriter);
				ProtoModelSerializer.Write(current, protoWriter);
				ProtoWriter.EndSubItem(token, protoWriter);
			}
		}
		ProtoWriter.AppendExtensionData(source_code_info, protoWriter);
	}

	/// <summary>
	/// Reads repeated field-1 locations in consecutive runs, each decoded by the Location Read
	/// overload; any other number goes to extension data.
	/// </summary>
	private static google.protobuf.SourceCodeInfo Read(google.protobuf.SourceCodeInfo source_code_info, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (source_code_info == null)
				{
					google.protobuf.SourceCodeInfo sourceCodeInfo = new google.protobuf.SourceCodeInfo();
					ProtoReader.NoteObject(sourceCodeInfo, protoReader);
					source_code_info = sourceCodeInfo;
				}
				protoReader.AppendExtensionData(source_code_info);
			}
			else
			{
				if (source_code_info == null)
				{
					google.protobuf.SourceCodeInfo sourceCodeInfo2 = new google.protobuf.SourceCodeInfo();
					ProtoReader.NoteObject(sourceCodeInfo2, protoReader);
					source_code_info = sourceCodeInfo2;
				}
				List<google.protobuf.SourceCodeInfo.Location> list = source_code_info.location;
				if (list == null)
				{
					list = new List<google.protobuf.SourceCodeInfo.Location>();
				}
				int fieldNumber = protoReader.FieldNumber;
				do
				{
					List<google.protobuf.SourceCodeInfo.Location> items = list;
					SubItemToken token = ProtoReader.StartSubItem(protoReader);
					google.protobuf.SourceCodeInfo.Location value = ProtoModelSerializer.Read((google.protobuf.SourceCodeInfo.Location)null, protoReader);
					ProtoReader.EndSubItem(token, protoReader);
					items.Add(value);
				}
				while (protoReader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (source_code_info == null)
		{
			google.protobuf.SourceCodeInfo sourceCodeInfo3 = new google.protobuf.SourceCodeInfo();
			ProtoReader.NoteObject(sourceCodeInfo3, protoReader);
			source_code_info = sourceCodeInfo3;
		}
		return source_code_info;
	}

	/// <summary>
	/// Encodes a location's path (field 1) and span (field 2) as unpacked varints with one header
	/// per integer, so a path of [4, 0, 2] becomes three field-1 records; zero values are written
	/// too.
	/// </summary>
	private static void Write(google.protobuf.SourceCodeInfo.Location location, ProtoWriter protoWriter)
	{
		if (location.GetType() != typeof(google.protobuf.SourceCodeInfo.Location))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.SourceCodeInfo.Location), location.GetType());
		}
		List<int> path = location.path;
		if (path != null)
		{
			List<int> list = path;
			foreach (int current in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
				ProtoWriter.WriteInt32(current, protoWriter);
			}
		}
		List<int> span = location.span;
		if (span != null)
		{
			List<int> list2 = span;
			foreach (int current2 in list2)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
				ProtoWriter.WriteInt32(current2, protoWriter);
			}
		}
		ProtoWriter.AppendExtensionData(location, protoWriter);
	}

	/// <summary>
	/// Decodes span (2) and path (1) and accepts both encodings of repeated int32: packed, where
	/// one length-delimited record holds many varints, and unpacked, where each value has its own
	/// header.
	/// </summary>
	private static google.protobuf.SourceCodeInfo.Location Read(google.protobuf.SourceCodeInfo.Location location, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num == 2)
			{
				if (location == null)
				{
					google.protobuf.SourceCodeInfo.Location location2 = new google.protobuf.SourceCodeInfo.Location();
					ProtoReader.NoteObject(location2, protoReader);
					location = location2;
				}
				List<int> list = location.span;
				if (list == null)
				{
					list = new List<int>();
				}
				// A String wire type marks the packed form: StartSubItem opens the block and
				// HasSubValue keeps reading varints until its length is used up, e.g. a 3-byte
				// block holding 1, 2, 3 gives three entries.
				if (protoReader.WireType == WireType.String)
				{
					SubItemToken subItemToken = ProtoReader.StartSubItem(protoReader);
					while (ProtoReader.HasSubValue(WireType.Variant, protoReader))
					{
						list.Add(protoReader.ReadInt32());
					}
					ProtoReader.EndSubItem(subItemToken, protoReader);
					continue;
				}
				// Unpacked form: read one value, then keep going while the next header repeats the
				// same field number.
				int fieldNumber = protoReader.FieldNumber;
				do
				{
					list.Add(protoReader.ReadInt32());
				}
				while (protoReader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (num == 1)
			{
				if (location == null)
				{
					google.protobuf.SourceCodeInfo.Location location3 = new google.protobuf.SourceCodeInfo.Location();
					ProtoReader.NoteObject(location3, protoReader);
					location = location3;
				}
				List<int> list2 = location.path;
				if (list2 == null)
				{
					list2 = new List<int>();
				}
				// Same packed or unpacked choice as for span; the writer above always uses the
				// unpacked form, but protobuf encoding allows either, so both are read.
				if (protoReader.WireType == WireType.String)
				{
					SubItemToken subItemToken2 = ProtoReader.StartSubItem(protoReader);
					while (ProtoReader.HasSubValue(WireType.Variant, protoReader))
					{
						list2.Add(protoReader.ReadInt32());
					}
					ProtoReader.EndSubItem(subItemToken2, protoReader);
					continue;
				}
				int fieldNumber2 = protoReader.FieldNumber;
				do
				{
					list2.Add(protoReader.ReadInt32());
				}
				while (protoReader.TryReadFieldHeader(fieldNumber2));
				continue;
			}
			if (location == null)
			{
				google.protobuf.SourceCodeInfo.Location location4 = new google.protobuf.SourceCodeInfo.Location();
				ProtoReader.NoteObject(location4, protoReader);
				location = location4;
			}
			protoReader.AppendExtensionData(location);
		}
		if (location == null)
		{
			google.protobuf.SourceCodeInfo.Location location5 = new google.protobuf.SourceCodeInfo.Location();
			ProtoReader.NoteObject(location5, protoReader);
			location = location5;
		}
		return location;
	}

	/// <summary>
	/// Encodes an uninterpreted option: name parts (2), identifier (3), positive integer (4),
	/// negative integer (5), double (6), bytes (7) and aggregate text (8), then extension data.
	/// </summary>
	private static void Write(google.protobuf.UninterpretedOption uninterpreted_option, ProtoWriter protoWriter)
	{
		if (uninterpreted_option.GetType() != typeof(google.protobuf.UninterpretedOption))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.UninterpretedOption), uninterpreted_option.GetType());
		}
		List<google.protobuf.UninterpretedOption.NamePart> name = uninterpreted_option.name;
		if (name != null)
		{
			List<google.protobuf.UninterpretedOption.NamePart> list = name;
			foreach (google.protobuf.UninterpretedOption.NamePart current in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
				SubItemToken token = ProtoWriter.StartSubItem(current, protoWriter);
				ProtoModelSerializer.Write(current, protoWriter);
				ProtoWriter.EndSubItem(token, protoWriter);
			}
		}
		string text = uninterpreted_option.identifier_value;
		if (text != null)
		{
			if (text != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter);
				ProtoWriter.WriteString(text, protoWriter);
			}
		}
		// Numeric fields are left out at their defaults: 0, 0L and 0.0 are not written, so reading
		// back gives the same default whether or not the field was sent.
		ulong num = uninterpreted_option.positive_int_value;
		if (num != 0uL)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter);
			ProtoWriter.WriteUInt64(num, protoWriter);
		}
		long num2 = uninterpreted_option.negative_int_value;
		if (num2 != 0L)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt64(num2, protoWriter);
		}
		double num3 = uninterpreted_option.double_value;
		if (num3 != 0.0)
		{
			// The double uses a Fixed64 header and takes eight bytes, while the two integer fields
			// use varints.
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed64, protoWriter);
			ProtoWriter.WriteDouble(num3, protoWriter);
		}
		// Unlike the strings, the byte array is written whenever it is non-null, so an empty array
		// still produces a zero-length field 7.
		byte[] array = uninterpreted_option.string_value;
		if (array != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, protoWriter);
			ProtoWriter.WriteBytes(array, protoWriter);
		}
		string text2 = uninterpreted_option.aggregate_value;
		if (text2 != null)
		{
			if (text2 != "")
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, protoWriter);
				ProtoWriter.WriteString(text2, protoWriter);
			}
		}
		ProtoWriter.AppendExtensionData(uninterpreted_option, protoWriter);
	}

	/// <summary>
	/// Decodes an uninterpreted option with the cases split at 4; in the lower branch field 1
	/// matches no case, so num = 1 fails the tests for 2, 3 and 4 and ends in AppendExtensionData.
	/// </summary>
	private static google.protobuf.UninterpretedOption Read(google.protobuf.UninterpretedOption uninterpreted_option, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			string text;
			if (num <= 4)
			{
				if (num != 2)
				{
					if (num == 3)
					{
						if (uninterpreted_option == null)
						{
							google.protobuf.UninterpretedOption uninterpretedOption = new google.protobuf.UninterpretedOption();
							ProtoReader.NoteObject(uninterpretedOption, protoReader);
							uninterpreted_option = uninterpretedOption;
						}
						text = protoReader.ReadString();
						if (text != null)
						{
							uninterpreted_option.identifier_value = text;
							continue;
						}
						continue;
					}
					if (num == 4)
					{
						if (uninterpreted_option == null)
						{
							google.protobuf.UninterpretedOption uninterpretedOption2 = new google.protobuf.UninterpretedOption();
							ProtoReader.NoteObject(uninterpretedOption2, protoReader);
							uninterpreted_option = uninterpretedOption2;
						}
						ulong num2 = protoReader.ReadUInt64();
						uninterpreted_option.positive_int_value = num2;
						continue;
					}
				}
				else
				{
					if (uninterpreted_option == null)
					{
						google.protobuf.UninterpretedOption uninterpretedOption3 = new google.protobuf.UninterpretedOption();
						ProtoReader.NoteObject(uninterpretedOption3, protoReader);
						uninterpreted_option = uninterpretedOption3;
					}
					List<google.protobuf.UninterpretedOption.NamePart> list = uninterpreted_option.name;
					if (list == null)
					{
						list = new List<google.protobuf.UninterpretedOption.NamePart>();
					}
					int fieldNumber = protoReader.FieldNumber;
					do
					{
						List<google.protobuf.UninterpretedOption.NamePart> items = list;
						SubItemToken token = ProtoReader.StartSubItem(protoReader);
						google.protobuf.UninterpretedOption.NamePart value = ProtoModelSerializer.Read((google.protobuf.UninterpretedOption.NamePart)null, protoReader);
						ProtoReader.EndSubItem(token, protoReader);
						items.Add(value);
					}
					while (protoReader.TryReadFieldHeader(fieldNumber));
					continue;
				}
			}
			else
			{
				if (num == 5)
				{
					if (uninterpreted_option == null)
					{
						google.protobuf.UninterpretedOption uninterpretedOption4 = new google.protobuf.UninterpretedOption();
						ProtoReader.NoteObject(uninterpretedOption4, protoReader);
						uninterpreted_option = uninterpretedOption4;
					}
					long num3 = protoReader.ReadInt64();
					uninterpreted_option.negative_int_value = num3;
					continue;
				}
				if (num == 6)
				{
					if (uninterpreted_option == null)
					{
						google.protobuf.UninterpretedOption uninterpretedOption5 = new google.protobuf.UninterpretedOption();
						ProtoReader.NoteObject(uninterpretedOption5, protoReader);
						uninterpreted_option = uninterpretedOption5;
					}
					double num4 = protoReader.ReadDouble();
					uninterpreted_option.double_value = num4;
					continue;
				}
				if (num == 7)
				{
					if (uninterpreted_option == null)
					{
						google.protobuf.UninterpretedOption uninterpretedOption6 = new google.protobuf.UninterpretedOption();
						ProtoReader.NoteObject(uninterpretedOption6, protoReader);
						uninterpreted_option = uninterpretedOption6;
					}
					// AppendBytes receives the current string_value and adds the newly read bytes
					// onto it, so two field-7 records give one combined array rather than the
					// second replacing the first.
					byte[] value2 = ProtoReader.AppendBytes(uninterpreted_option.string_value, protoReader);
					if (value2 != null)
					{
						uninterpreted_option.string_value = value2;
						continue;
					}
					continue;
				}
				if (num == 8)
				{
					if (uninterpreted_option == null)
					{
						google.protobuf.UninterpretedOption uninterpretedOption7 = new google.protobuf.UninterpretedOption();
						ProtoReader.NoteObject(uninterpretedOption7, protoReader);
						uninterpreted_option = uninterpretedOption7;
					}
					text = protoReader.ReadString();
					if (text != null)
					{
						uninterpreted_option.aggregate_value = text;
						continue;
					}
					continue;
				}
			}
			// Field 1 and numbers above 8 land here and are stored as extension data.
			if (uninterpreted_option == null)
			{
				google.protobuf.UninterpretedOption uninterpretedOption8 = new google.protobuf.UninterpretedOption();
				ProtoReader.NoteObject(uninterpretedOption8, protoReader);
				uninterpreted_option = uninterpretedOption8;
			}
			protoReader.AppendExtensionData(uninterpreted_option);
		}
		if (uninterpreted_option == null)
		{
			google.protobuf.UninterpretedOption uninterpretedOption9 = new google.protobuf.UninterpretedOption();
			ProtoReader.NoteObject(uninterpretedOption9, protoReader);
			uninterpreted_option = uninterpretedOption9;
		}
		return uninterpreted_option;
	}

	/// <summary>
	/// Encodes one name part: the text (1) is written when non-null, even if empty, and
	/// is_extension (2) is written on every call, false included, before extension data.
	/// </summary>
	private static void Write(google.protobuf.UninterpretedOption.NamePart name_part, ProtoWriter protoWriter)
	{
		if (name_part.GetType() != typeof(google.protobuf.UninterpretedOption.NamePart))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(google.protobuf.UninterpretedOption.NamePart), name_part.GetType());
		}
		string text = name_part.name_part;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
			ProtoWriter.WriteString(text, protoWriter);
		}
		bool value = name_part.is_extension;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
		ProtoWriter.WriteBoolean(value, protoWriter);
		ProtoWriter.AppendExtensionData(name_part, protoWriter);
	}

	/// <summary>
	/// Decodes a name part: 1 is the text, 2 the boolean and anything else extension data; a field
	/// that appears again overwrites the earlier value.
	/// </summary>
	private static google.protobuf.UninterpretedOption.NamePart Read(google.protobuf.UninterpretedOption.NamePart name_part, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (name_part == null)
					{
						google.protobuf.UninterpretedOption.NamePart namePart = new google.protobuf.UninterpretedOption.NamePart();
						ProtoReader.NoteObject(namePart, protoReader);
						name_part = namePart;
					}
					protoReader.AppendExtensionData(name_part);
				}
				else
				{
					if (name_part == null)
					{
						google.protobuf.UninterpretedOption.NamePart namePart2 = new google.protobuf.UninterpretedOption.NamePart();
						ProtoReader.NoteObject(namePart2, protoReader);
						name_part = namePart2;
					}
					bool flag = protoReader.ReadBoolean();
					name_part.is_extension = flag;
				}
			}
			else
			{
				if (name_part == null)
				{
					google.protobuf.UninterpretedOption.NamePart namePart3 = new google.protobuf.UninterpretedOption.NamePart();
					ProtoReader.NoteObject(namePart3, protoReader);
					name_part = namePart3;
				}
				string text = protoReader.ReadString();
				if (text != null)
				{
					name_part.name_part = text;
				}
			}
		}
		if (name_part == null)
		{
			google.protobuf.UninterpretedOption.NamePart namePart4 = new google.protobuf.UninterpretedOption.NamePart();
			ProtoReader.NoteObject(namePart4, protoReader);
			name_part = namePart4;
		}
		return name_part;
	}

	/// <summary>
	/// Writes the enum as field 1 holding its wire number: BASIC_TYPE 1, MILITARY_TYPE 2,
	/// HONOUR_TYPE 3; any other value reaches ThrowEnumException after the header has already been
	/// written.
	/// </summary>
	private static void Write(pb.AchiveType achive_type, ProtoWriter protoWriter)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
		if (achive_type == pb.AchiveType.BASIC_TYPE)
		{
			ProtoWriter.WriteInt32(1, protoWriter);
		}
		else if (achive_type == pb.AchiveType.MILITARY_TYPE)
		{
			ProtoWriter.WriteInt32(2, protoWriter);
		}
		else if (achive_type == pb.AchiveType.HONOUR_TYPE)
		{
			ProtoWriter.WriteInt32(3, protoWriter);
		}
		else
		{
			ProtoWriter.ThrowEnumException(protoWriter, achive_type);
		}
	}

	/// <summary>
	/// Reverses the writer's mapping: 1, 2 and 3 return the matching members, and any other number,
	/// e.g. 0 or 4, goes to ThrowEnumException; the value passed in is not used.
	/// </summary>
	private static pb.AchiveType Read(pb.AchiveType achive_type, ProtoReader protoReader)
	{
		int num = protoReader.ReadInt32();
		if (num == 1)
		{
			return pb.AchiveType.BASIC_TYPE;
		}
		if (num == 2)
		{
			return pb.AchiveType.MILITARY_TYPE;
		}
		if (num == 3)
		{
			return pb.AchiveType.HONOUR_TYPE;
		}
		// The return below the throw call gives every path through the method a value.
		protoReader.ThrowEnumException(typeof(pb.AchiveType), num);
		return default(pb.AchiveType);
	}

	/// <summary>
	/// Encodes a boss-attack log: surplusHpScale (1) as a varint unless it is 0, myGuildValue (2)
	/// as a nested message when present, each top10 entry as its own field-3 record, then extension
	/// data.
	/// </summary>
	private static void Write(pb.AttackedBossLog attacked_boss_log, ProtoWriter protoWriter)
	{
		if (attacked_boss_log.GetType() != typeof(pb.AttackedBossLog))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pb.AttackedBossLog), attacked_boss_log.GetType());
		}
		int surplusHpScale = attacked_boss_log.surplusHpScale;
		if (surplusHpScale != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(surplusHpScale, protoWriter);
		}
		pb.GuildAttackedValue myGuildValue = attacked_boss_log.myGuildValue;
		if (myGuildValue != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
			SubItemToken token = ProtoWriter.StartSubItem(myGuildValue, protoWriter);
			ProtoModelSerializer.Write(myGuildValue, protoWriter);
			ProtoWriter.EndSubItem(token, protoWriter);
		}
		// Entries are framed one by one in list order, so a list of 10 produces ten field-3
		// records; a null list writes none.
		List<pb.GuildAttackedValue> top = attacked_boss_log.top10;
		if (top != null)
		{
			List<pb.GuildAttackedValue> list = top;
			foreach (pb.GuildAttackedValue current in list)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter);
				SubItemToken token2 = ProtoWriter.StartSubItem(current, protoWriter);
				ProtoModelSerializer.Write(current, protoWriter);
				ProtoWriter.EndSubItem(token2, protoWriter);
			}
		}
		ProtoWriter.AppendExtensionData(attacked_boss_log, protoWriter);
	}
}
