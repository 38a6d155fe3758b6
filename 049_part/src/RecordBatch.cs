/*
 * Defines a protobuf message for a batch of records: a list of timestamps and a list of groups,
 * where each group holds an id, a list of integer ids and a list of chunks of raw byte blobs. Each
 * message type reads itself from a CodedInputStream by dispatching on wire tags and writes its
 * fields in ascending field-number order. It also computes its encoded size with the same
 * zero-skipping rules it uses when writing, so CalculateSize and WriteTo must change together.
 * Parsing starts from each type's static Parser, whose factory yields an empty instance that
 * MergeFrom then fills, and nested messages are parsed through codecs built from their own Parser.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

public sealed partial class RecordBatch : IMessage<RecordBatch>, IMessage, IEquatable<RecordBatch>, IDeepCloneable<RecordBatch> {
    static RecordBatch() {
    }

    [DebuggerNonUserCode]
    public static MessageParser<RecordBatch> Parser => parser;

    [DebuggerNonUserCode]
    public static MessageDescriptor Descriptor => RecordBatchReflection.Descriptor.MessageTypes[2];

    [DebuggerNonUserCode]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode]
    public RecordBatch Clone() {
        RecordBatch clone = new RecordBatch();
        clone.timestamps.Add(timestamps.Clone());
        clone.groups.Add(groups.Clone());
        return clone;
    }

    [DebuggerNonUserCode]
    public Messages.HeaderType Header {
        set => header = value;
    }

    [DebuggerNonUserCode]
    public RepeatedField<Messages.TimeStamp> Timestamps => timestamps;

    [DebuggerNonUserCode]
    public RepeatedField<Messages.Group> Groups => groups;

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
        return Equals(other as RecordBatch);
    }

    [DebuggerNonUserCode]
    public bool Equals(RecordBatch other) {
        if (other == null) {
            return false;
        }
        if (ReferenceEquals(other, this)) {
            return true;
        }
        if (!timestamps.Equals(other.timestamps)) {
            return false;
        }
        return groups.Equals(other.groups);
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
        int num = 1;
        num ^= timestamps.GetHashCode();
        return num ^ groups.GetHashCode();
    }

    [DebuggerNonUserCode]
    public override string ToString() {
        // Renders the message as diagnostic JSON, meant for logging and debugging output.
        return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output) {
        timestamps.WriteTo(output, timestampsCodec);
        groups.WriteTo(output, groupsCodec);
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
        int num = 0;
        num += timestamps.CalculateSize(timestampsCodec);
        return num + groups.CalculateSize(groupsCodec);
    }

    [DebuggerNonUserCode]
    public void MergeFrom(RecordBatch other) {
        if (other == null) {
            return;
        }
        timestamps.Add(other.timestamps);
        groups.Add(other.groups);
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0U) {
            if (tag != 10U) {
                if (tag != 18U) {
                    input.SkipLastField();
                } else {
                    groups.AddEntriesFrom(input, groupsCodec);
                }
            } else {
                timestamps.AddEntriesFrom(input, timestampsCodec);
            }
        }
    }

    /// <summary>
    /// The factory creates an empty batch for each parse, which MergeFrom then populates from the
    /// stream.
    /// </summary>
    private static readonly MessageParser<RecordBatch> parser = new MessageParser<RecordBatch>(() => new RecordBatch());

    /// <summary>
    /// The codec's tag 10 must equal the value MergeFrom dispatches on, or written timestamps would
    /// be skipped when read back.
    /// </summary>
    private static readonly FieldCodec<Messages.TimeStamp> timestampsCodec = FieldCodec.ForMessage(10, Messages.TimeStamp.Parser);

    /// <summary>
    /// Readonly and handed out directly by Timestamps, so callers edit this same list in place
    /// instead of assigning a new one.
    /// </summary>
    private readonly RepeatedField<Messages.TimeStamp> timestamps = new RepeatedField<Messages.TimeStamp>();

    private static readonly FieldCodec<Messages.Group> groupsCodec = FieldCodec.ForMessage(18, Messages.Group.Parser);

    private readonly RepeatedField<Messages.Group> groups = new RepeatedField<Messages.Group>();

    private Messages.HeaderType header;

    [DebuggerNonUserCode]
    public static partial class Messages {
        /// <summary>
        /// Holds a time as unsigned seconds and nanoseconds, both encoded as fixed-width fields
        /// rather than varints.
        /// </summary>
        public sealed class TimeStamp : IMessage<TimeStamp>, IMessage, IEquatable<TimeStamp>, IDeepCloneable<TimeStamp> {
            static TimeStamp() {
            }

            [DebuggerNonUserCode]
            public static MessageParser<TimeStamp> Parser => parser;

            [DebuggerNonUserCode]
            public static MessageDescriptor Descriptor => RecordBatch.Descriptor.NestedTypes[0];

            [DebuggerNonUserCode]
            MessageDescriptor IMessage.Descriptor => Descriptor;

            [DebuggerNonUserCode]
            public TimeStamp Clone() {
                var clone = new TimeStamp();
                clone.seconds = seconds;
                clone.nanos = nanos;
                return clone;
            }

            [DebuggerNonUserCode]
            public ulong Seconds {
                get => seconds;
                set => seconds = value;
            }

            [DebuggerNonUserCode]
            public uint Nanos {
                get => nanos;
                set => nanos = value;
            }

            [DebuggerNonUserCode]
            public override bool Equals(object other) {
                return Equals(other as TimeStamp);
            }

            [DebuggerNonUserCode]
            public bool Equals(TimeStamp other) {
                if (other == null) {
                    return false;
                }
                if (ReferenceEquals(other, this)) {
                    return true;
                }
                if (Nanos != other.Nanos) {
                    return false;
                }
                if (Seconds != other.Seconds) {
                    return false;
                }
                return true;
            }

            [DebuggerNonUserCode]
            public override int GetHashCode() {
                int num = 1;
                if (Nanos != 0U) {
                    num ^= Nanos.GetHashCode();
                }
                if (Seconds != 0UL) {
                    num ^= Seconds.GetHashCode();
                }
                return num;
            }

            [DebuggerNonUserCode]
            public override string ToString() {
                return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
            }

            [DebuggerNonUserCode]
            public void WriteTo(CodedOutputStream output) {
                if (Nanos != 0U) {
                    output.WriteRawTag(13);
                    output.WriteFixed32(Nanos);
                }
                if (Seconds != 0UL) {
                    output.WriteRawTag(17);
                    output.WriteFixed64(Seconds);
                }
            }

            [DebuggerNonUserCode]
            public int CalculateSize() {
                int num = 0;
                if (Nanos != 0U) {
                    num += 5;
                }
                if (Seconds != 0UL) {
                    num += 9;
                }
                return num;
            }

            [DebuggerNonUserCode]
            public void MergeFrom(Messages.TimeStamp other) {
                if (other == null) {
                    return;
                }
                if (other.Nanos != 0U) {
                    Nanos = other.Nanos;
                }
                if (other.Seconds != 0UL) {
                    Seconds = other.Seconds;
                }
            }

            [DebuggerNonUserCode]
            public void MergeFrom(CodedInputStream input) {
                uint tag;
                while ((tag = input.ReadTag()) != 0U) {
                    if (tag == 13U) {
                        Nanos = input.ReadFixed32();
                    } else if (tag != 17U) {
                        input.SkipLastField();
                    } else {
                        Seconds = input.ReadFixed64();
                    }
                }
            }

            private static readonly MessageParser<TimeStamp> parser = new MessageParser<TimeStamp>(() => new TimeStamp());

            private ulong seconds;

            private uint nanos;
        }

        /// <summary>
        /// Groups an integer id with a list of integer ids and a list of chunks, numbered as fields
        /// 1, 2 and 3.
        /// </summary>
        public sealed class Group : IMessage<Group>, IMessage, IEquatable<Group>, IDeepCloneable<Group> {
            static Group() {
            }

            [DebuggerNonUserCode]
            public static MessageParser<Group> Parser => parser;

            [DebuggerNonUserCode]
            public static MessageDescriptor Descriptor => RecordBatch.Descriptor.NestedTypes[1];

            [DebuggerNonUserCode]
            MessageDescriptor IMessage.Descriptor => Descriptor;

            [DebuggerNonUserCode]
            public Group Clone() {
                var clone = new Group();
                clone.groupId = groupId;
                // Copies the scalar id and fills both lists from clones, so the chunk messages are
                // copied rather than shared.
                clone.ids.Add(ids.Clone());
                clone.chunks.Add(chunks.Clone());
                return clone;
            }

            [DebuggerNonUserCode]
            public int GroupId {
                get => groupId;
                set => groupId = value;
            }

            [DebuggerNonUserCode]
            public RepeatedField<int> Ids => ids;

            [DebuggerNonUserCode]
            public RepeatedField<Messages.Chunk> Chunks => chunks;

            [DebuggerNonUserCode]
            public override bool Equals(object other) {
                return Equals(other as Group);
            }

            [DebuggerNonUserCode]
            public bool Equals(Group other) {
                if (other == null) {
                    return false;
                }
                if (ReferenceEquals(other, this)) {
                    return true;
                }
                if (GroupId != other.GroupId) {
                    return false;
                }
                if (!ids.Equals(other.ids)) {
                    return false;
                }
                return chunks.Equals(other.chunks);
            }

            [DebuggerNonUserCode]
            public override int GetHashCode() {
                int num = 1;
                if (GroupId != 0) {
                    num ^= GroupId.GetHashCode();
                }
                num ^= ids.GetHashCode();
                return num ^ chunks.GetHashCode();
            }

            [DebuggerNonUserCode]
            public override string ToString() {
                return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
            }

            [DebuggerNonUserCode]
            public void WriteTo(CodedOutputStream output) {
                if (GroupId != 0) {
                    output.WriteRawTag(8);
                    output.WriteInt32(GroupId);
                }
                ids.WriteTo(output, idsCodec);
                chunks.WriteTo(output, chunksCodec);
            }

            [DebuggerNonUserCode]
            public int CalculateSize() {
                int num = 0;
                if (GroupId != 0) {
                    // The id costs one tag byte plus its varint length: GroupId 300 takes 1 + 2 =
                    // 3 bytes, while any negative id is sign-extended to 10 varint bytes, giving
                    // 11.
                    num += 1 + CodedOutputStream.ComputeInt32Size(GroupId);
                }
                num += ids.CalculateSize(idsCodec);
                return num + chunks.CalculateSize(chunksCodec);
            }

            [DebuggerNonUserCode]
            public void MergeFrom(Messages.Group other) {
                if (other == null) {
                    return;
                }
                if (other.GroupId != 0) {
                    GroupId = other.GroupId;
                }
                ids.Add(other.ids);
                chunks.Add(other.chunks);
            }

            [DebuggerNonUserCode]
            public void MergeFrom(CodedInputStream input) {
                uint tag;
                while ((tag = input.ReadTag()) != 0U) {
                    if (tag != 8U) {
                        if (tag != 18U) {
                            if (tag != 26U) {
                                input.SkipLastField();
                            } else {
                                chunks.AddEntriesFrom(input, chunksCodec);
                            }
                        } else {
                            ids.AddEntriesFrom(input, idsCodec);
                        }
                    } else {
                        GroupId = input.ReadInt32();
                    }
                }
            }

            private static readonly MessageParser<Group> parser = new MessageParser<Group>(() => new Group());

            private int groupId;

            /// <summary>
            /// Tag 18 carries wire type 2, so the ids are encoded packed into a single
            /// length-delimited entry.
            /// </summary>
            private static readonly FieldCodec<int> idsCodec = FieldCodec.ForInt32(18);

            private readonly RepeatedField<int> ids = new RepeatedField<int>();

            private static readonly FieldCodec<Messages.Chunk> chunksCodec = FieldCodec.ForMessage(26, Messages.Chunk.Parser);

            private readonly RepeatedField<Messages.Chunk> chunks = new RepeatedField<Messages.Chunk>();
        }

        /// <summary>
        /// Pairs an integer index with an ordered list of byte strings, numbered as fields 1 and 2.
        /// </summary>
        public sealed class Chunk : IMessage<Chunk>, IMessage, IEquatable<Chunk>, IDeepCloneable<Chunk> {
            static Chunk() {
            }

            [DebuggerNonUserCode]
            public static MessageParser<Chunk> Parser => parser;

            [DebuggerNonUserCode]
            public static MessageDescriptor Descriptor => RecordBatch.Descriptor.NestedTypes[2];

            [DebuggerNonUserCode]
            MessageDescriptor IMessage.Descriptor => Descriptor;

            [DebuggerNonUserCode]
            public Chunk Clone() {
                Chunk clone = new Chunk();
                clone.index = index;
                clone.data.Add(data.Clone());
                return clone;
            }

            [DebuggerNonUserCode]
            public int Index {
                get => index;
                set => index = value;
            }

            [DebuggerNonUserCode]
            public RepeatedField<ByteString> Data => data;

            [DebuggerNonUserCode]
            public override bool Equals(object other) {
                return Equals(other as Chunk);
            }

            [DebuggerNonUserCode]
            public bool Equals(Chunk other) {
                if (other == null) {
                    return false;
                }
                if (ReferenceEquals(other, this)) {
                    return true;
                }
                if (Index != other.Index) {
                    return false;
                } else {
                    return data.Equals(other.data);
                }
            }

            [DebuggerNonUserCode]
            public override int GetHashCode() {
                int num = 1;
                if (Index != 0) {
                    num ^= Index.GetHashCode();
                }
                return num ^ data.GetHashCode();
            }

            [DebuggerNonUserCode]
            public override string ToString() {
                return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
            }

            [DebuggerNonUserCode]
            public void WriteTo(CodedOutputStream output) {
                if (Index != 0) {
                    output.WriteRawTag(8);
                    output.WriteInt32(Index);
                }
                data.WriteTo(output, dataCodec);
            }

            [DebuggerNonUserCode]
            public int CalculateSize() {
                int num = 0;
                if (Index != 0) {
                    num += 1 + CodedOutputStream.ComputeInt32Size(Index);
                }
                return num + data.CalculateSize(dataCodec);
            }

            [DebuggerNonUserCode]
            public void MergeFrom(Messages.Chunk other) {
                if (other == null) {
                    return;
                }
                if (other.Index != 0) {
                    Index = other.Index;
                }
                data.Add(other.data);
            }

            [DebuggerNonUserCode]
            public void MergeFrom(CodedInputStream input) {
                uint tag;
                while ((tag = input.ReadTag()) != 0U) {
                    if (tag != 8U) {
                        if (tag != 18U) {
                            input.SkipLastField();
                        } else {
                            data.AddEntriesFrom(input, dataCodec);
                        }
                    } else {
                        Index = input.ReadInt32();
                    }
                }
            }

            private static readonly MessageParser<Chunk> parser = new MessageParser<Chunk>(() => new Chunk());

            private int index;

            /// <summary>
            /// Tag 18 is field 2 as length-delimited bytes and must match the value MergeFrom
            /// dispatches on.
            /// </summary>
            private static readonly FieldCodec<ByteString> dataCodec = FieldCodec.ForBytes(18);

            private readonly RepeatedField<ByteString> data = new RepeatedField<ByteString>();
        }
    }
}
