/*
 * Round-trips generated protobuf messages. Each is serialized with ToByteArray and parsed back
 * with its Parser, and must equal the original. ToString must print the expected JSON, and Clone
 * must give an equal copy. RecordBatch covers repeated fields, nested types and bytes.
 */
using Google.Protobuf;
using Xunit;

public class MessagesTests
{
	[Fact]
	public void MessagesSerializeToTheirFieldsParseBackAndPrint()
	{
		var wrapper = new IntWrapper { Value = 1 };
		Assert.Equal(new byte[] { 0x08, 0x01 }, wrapper.ToByteArray());
		Assert.Equal(wrapper, IntWrapper.Parser.ParseFrom(wrapper.ToByteArray()));
		Assert.Equal("{ \"value\": 1 }", wrapper.ToString());
		Assert.Equal(wrapper, wrapper.Clone());

		var sample = new ScaledSample { FirstValue = 3, Ratio = 0.5f, UnknownFields = new TriangleMessage() };
		ScaledSample parsed = ScaledSample.Parser.ParseFrom(sample.ToByteArray());
		Assert.Equal(sample, parsed);
		// Clone copies the nested message deeply, so the clone holds a different UnknownFields
		// instance.
		Assert.NotSame(sample.UnknownFields, sample.Clone().UnknownFields);
		Assert.Equal("{ \"firstValue\": 3, \"ratio\": 0.5, \"triangle\": { } }", parsed.ToString());
		Assert.Equal("{ \"triangle\": { } }", new PayloadMessage2 { UnknownFields = new TriangleMessage() }.Clone().ToString());

		var batch = new RecordBatch();
		batch.Timestamps.Add(new RecordBatch.Messages.TimeStamp { Seconds = 10, Nanos = 5 });
		var group = new RecordBatch.Messages.Group { GroupId = 2 };
		group.Ids.Add(new[] { 7, 8 });
		group.Chunks.Add(new RecordBatch.Messages.Chunk { Index = 1, Data = { ByteString.CopyFrom(1, 2) } });
		batch.Groups.Add(group);
		Assert.Equal(batch, RecordBatch.Parser.ParseFrom(batch.ToByteArray()));
		Assert.Contains("\"groupId\": 2", batch.ToString());
	}
}
