/*
 * Defines a protobuf-net message with a task id, a task count and a string, as required fields 1
 * to 3; IExtensible keeps unknown fields.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace TaskGuide
{
	[ProtoContract(Name = "TaskGuide", ImplicitFields = ImplicitFields.None)]
	[Serializable]
	public class TaskGuide : IExtensible
	{
		public TaskGuide()
		{
		}

		/// <summary>
		/// TwosComplement writes the int as a plain varint, so negative values take ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "iTaskID", DataFormat = DataFormat.TwosComplement)]
		public int iTaskID { get; set; }

		[ProtoMember(2, IsRequired = true, Name = "iTaskNum", DataFormat = DataFormat.TwosComplement)]
		public int iTaskNum { get; set; }

		[ProtoMember(3, IsRequired = true, Name = "iGuildUrl", DataFormat = DataFormat.Default)]
		public string iGuildUrl { get; set; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// The extension store is created only when createIfMissing asks for it.
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private IExtension extensionObject;
	}
}
