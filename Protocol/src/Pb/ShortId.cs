/*
 * Defines six protobuf message classes that turn their fields into protobuf wire bytes and back.
 * Two carry scalar int64 fields, two declare no fields, and two hold repeated lists: one of int64
 * values and one of ModelOnOff messages. Each class works the same way. A static MessageParser
 * creates an empty instance and fills it through MergeFrom(CodedInputStream). WriteTo and
 * CalculateSize emit and measure the same fields in the same order, and Equals and GetHashCode
 * compare by value. Tags a class does not handle are kept in an UnknownFieldSet and written back
 * out, so fields it does not model pass through unchanged.
 */
namespace Pb
{
    using System;

    /// <summary>
    /// Message with three int64 fields: Id (field 1), ShortId (field 2) and OldShortId (field 3).
    /// Each defaults to 0, and 0 is treated as absent: it is never written, so a receiver cannot
    /// tell an explicit 0 from an unset field.
    /// </summary>
    public sealed class BindShortIdReq : global::Google.Protobuf.IMessage<BindShortIdReq>, global::Google.Protobuf.IMessage, global::System.IEquatable<BindShortIdReq>, global::Google.Protobuf.IDeepCloneable<BindShortIdReq>
    {
        /// <summary>
        /// Holds every field read from the wire whose tag this class does not handle. It stays null
        /// until the first such field arrives, and all the null checks below depend on that.
        /// </summary>
        private global::Google.Protobuf.UnknownFieldSet _unknownFields;
        /// <summary>
        /// Shared by all callers. Its factory returns an empty instance, which parsing then fills
        /// through MergeFrom(CodedInputStream), so the parser itself keeps no per-message state.
        /// </summary>
        private static readonly global::Google.Protobuf.MessageParser<BindShortIdReq> _parser = new global::Google.Protobuf.MessageParser<BindShortIdReq>(() => new BindShortIdReq());
        /// <summary>
        /// Wire tags combine the field number shifted left by three with the wire type. Field 1
        /// with varint type 0 gives tag 8, field 2 gives 16 (0x10) and field 3 gives 24 (0x18), as
        /// used in WriteTo and MergeFrom.
        /// </summary>
        public const int IdFieldNumber = 1;
        private long id_;
        public const int ShortIdFieldNumber = 2;
        private long shortId_;
        public const int OldShortIdFieldNumber = 3;
        private long oldShortId_;

        /// <summary>
        /// Leaves every field at 0 and the unknown set null, the same state that parsing an empty
        /// input produces.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public BindShortIdReq()
        {
        }

        /// <summary>
        /// Backs Clone. The three longs are copied by value and the unknown set is cloned, so later
        /// changes to either instance's unknown fields do not reach the other. Passing null throws,
        /// because other is dereferenced at once.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public BindShortIdReq(BindShortIdReq other) : this()
        {
            this.id_ = other.id_;
            this.shortId_ = other.shortId_;
            this.oldShortId_ = other.oldShortId_;
            this._unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public BindShortIdReq Clone()
        {
            return new BindShortIdReq(this);
        }

        /// <summary>
        /// The as cast turns null, or an object of any other type, into null, which the typed
        /// overload reports as unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return this.Equals(other as BindShortIdReq);
        }

        /// <summary>
        /// A null argument is unequal. After the reference check, each declared field is compared
        /// and then the unknown sets through object.Equals, which counts two null sets as equal, so
        /// two fresh instances compare equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(BindShortIdReq other)
        {
            if (other == null)
            {
                return false;
            }
            // object's reference equality: an instance always equals itself without comparing any
            // fields.
            if (base.Equals(other))
            {
                return true;
            }
            if (this.Id != other.Id)
            {
                return false;
            }
            if (this.ShortId != other.ShortId)
            {
                return false;
            }
            if (this.OldShortId != other.OldShortId)
            {
                return false;
            }
            return object.Equals(this._unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Starts at 1 and XORs in the hash of each non-zero field, so fields at 0 add nothing,
        /// consistent with treating them as defaults. Example: Id = 5 with the rest 0 and no
        /// unknown fields gives 1 ^ 5 = 4. XOR ignores order, so swapping values between fields
        /// yields the same hash, while Equals still tells such instances apart.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            if (this.Id != 0L)
            {
                hash ^= this.Id.GetHashCode();
            }
            if (this.ShortId != 0L)
            {
                hash ^= this.ShortId.GetHashCode();
            }
            if (this.OldShortId != 0L)
            {
                hash ^= this.OldShortId.GetHashCode();
            }
            if (this._unknownFields != null)
            {
                hash ^= this._unknownFields.GetHashCode();
            }
            return hash;
        }

        /// <summary>
        /// Produces diagnostic JSON through JsonFormatter, for logs rather than for the binary wire
        /// format.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes present fields in ascending field-number order, each as a one-byte tag followed
        /// by a varint value, and skips fields equal to 0. Unknown fields come last so bytes from a
        /// sender with a larger schema are passed on. Must stay in step with CalculateSize, which
        /// predicts the length of exactly this output.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (this.Id != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(this.Id);
            }
            if (this.ShortId != 0L)
            {
                output.WriteRawTag(0x10);
                output.WriteInt64(this.ShortId);
            }
            if (this.OldShortId != 0L)
            {
                output.WriteRawTag(0x18);
                output.WriteInt64(this.OldShortId);
            }
            if (this._unknownFields != null)
            {
                this._unknownFields.WriteTo(output);
            }
        }

        /// <summary>
        /// Returns the byte count WriteTo will produce: one tag byte for each present field plus
        /// the varint length of its value. Example: Id = 300 needs a two-byte varint, so it adds 1
        /// + 2 = 3. A negative long always takes ten varint bytes, so Id = -1 adds 11.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (this.Id != 0L)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.Id);
            }
            if (this.ShortId != 0L)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ShortId);
            }
            if (this.OldShortId != 0L)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.OldShortId);
            }
            if (this._unknownFields != null)
            {
                size += this._unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// Each non-zero field in other overwrites the local value, while zeros in other leave
        /// local values alone, so a merge can never reset a field to 0. Unknown fields from both
        /// sides are combined. A null other changes nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(BindShortIdReq other)
        {
            if (other != null)
            {
                if (other.Id != 0L)
                {
                    this.Id = other.Id;
                }
                if (other.ShortId != 0L)
                {
                    this.ShortId = other.ShortId;
                }
                if (other.OldShortId != 0L)
                {
                    this.OldShortId = other.OldShortId;
                }
                this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFrom(this._unknownFields, other._unknownFields);
            }
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0, which marks the end of the input or of the current
        /// length limit. A handled tag stores its value in the matching property, so when a field
        /// appears twice the later value wins.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // After each handled tag, continue skips the unknown-field step at the bottom
                    // of the loop.
                    case 8:
                        {
                            this.Id = input.ReadInt64();
                            continue;
                        }
                    case 16:
                        {
                            this.ShortId = input.ReadInt64();
                            continue;
                        }
                    case 24:
                        {
                            this.OldShortId = input.ReadInt64();
                            continue;
                        }
                }
                // Reached only for tags no case handled, including a known field number sent with
                // a different wire type. MergeFieldFrom consumes that field's bytes, so the loop
                // stays aligned on the next tag.
                this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFieldFrom(this._unknownFields, input);
            }
        }


        /// <summary>
        /// Entry point for parsing from bytes or streams; each parse starts from a new instance
        /// built by the factory.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.MessageParser<BindShortIdReq> Parser
        {
            get
            {
                return _parser;
            }
        }

        /// <summary>
        /// Takes the descriptor from a fixed position in UserIntReflection's message list. That
        /// position has to match this message's place in the file descriptor, because
        /// reflection-based code such as JsonFormatter reads field names from it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get
            {
                return UserIntReflection.Descriptor.MessageTypes[0x35];
            }
        }

        /// <summary>
        /// Explicit IMessage implementation, so code holding only the interface reaches the same
        /// static descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }

        /// <summary>
        /// The setters do no validation and accept any long, including negatives. Setting 0 removes
        /// the field from the next WriteTo output.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long Id
        {
            get
            {
                return this.id_;
            }
            set
            {
                this.id_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public long ShortId
        {
            get
            {
                return this.shortId_;
            }
            set
            {
                this.shortId_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public long OldShortId
        {
            get
            {
                return this.oldShortId_;
            }
            set
            {
                this.oldShortId_ = value;
            }
        }
    }

    /// <summary>
    /// Declares no fields, so it encodes to nothing unless it was parsed from bytes that contained
    /// fields. Those are all kept as unknown fields and written back unchanged.
    /// </summary>
    public sealed class BindShortIdRes : global::Google.Protobuf.IMessage<BindShortIdRes>, global::Google.Protobuf.IMessage, global::System.IEquatable<BindShortIdRes>, global::Google.Protobuf.IDeepCloneable<BindShortIdRes>
    {
        private global::Google.Protobuf.UnknownFieldSet _unknownFields;
        private static readonly global::Google.Protobuf.MessageParser<BindShortIdRes> _parser = new global::Google.Protobuf.MessageParser<BindShortIdRes>(() => new BindShortIdRes());

        [global::System.Diagnostics.DebuggerNonUserCode]
        public BindShortIdRes()
        {
        }

        /// <summary>
        /// Only the unknown set exists to copy; it is cloned rather than shared.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public BindShortIdRes(BindShortIdRes other) : this()
        {
            this._unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public BindShortIdRes Clone()
        {
            return new BindShortIdRes(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return this.Equals(other as BindShortIdRes);
        }

        /// <summary>
        /// With no declared fields, equality comes down to the unknown sets. Two instances that
        /// never read any bytes both hold null and compare equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(BindShortIdRes other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other))
            {
                return true;
            }
            return object.Equals(this._unknownFields, other._unknownFields);
        }

        /// <summary>
        /// An instance with no unknown fields always hashes to 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            if (this._unknownFields != null)
            {
                hash ^= this._unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes only the retained unknown fields. An empty instance writes zero bytes, and
        /// CalculateSize then returns 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (this._unknownFields != null)
            {
                this._unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (this._unknownFields != null)
            {
                size += this._unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(BindShortIdRes other)
        {
            if (other != null)
            {
                this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFrom(this._unknownFields, other._unknownFields);
            }
        }

        /// <summary>
        /// Every tag is unknown to this class, so each field read is stored whole in the unknown
        /// set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFieldFrom(this._unknownFields, input);
            }
        }


        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.MessageParser<BindShortIdRes> Parser
        {
            get
            {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get
            {
                return UserIntReflection.Descriptor.MessageTypes[0x36];
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }
    }

    /// <summary>
    /// Carries one int64 field, PlayerId (field 1, tag 8), under the same rule that 0 means absent.
    /// </summary>
    public sealed class UserShortIdsReq : global::Google.Protobuf.IMessage<UserShortIdsReq>, global::Google.Protobuf.IMessage, global::System.IEquatable<UserShortIdsReq>, global::Google.Protobuf.IDeepCloneable<UserShortIdsReq>
    {
        private global::Google.Protobuf.UnknownFieldSet _unknownFields;
        private static readonly global::Google.Protobuf.MessageParser<UserShortIdsReq> _parser = new global::Google.Protobuf.MessageParser<UserShortIdsReq>(() => new UserShortIdsReq());
        public const int PlayerIdFieldNumber = 1;
        private long playerId_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public UserShortIdsReq()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public UserShortIdsReq(UserShortIdsReq other) : this()
        {
            // The long is copied by value and the unknown set is cloned, matching the other copy
            // constructors here.
            this.playerId_ = other.playerId_;
            this._unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public UserShortIdsReq Clone()
        {
            return new UserShortIdsReq(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return this.Equals(other as UserShortIdsReq);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(UserShortIdsReq other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other))
            {
                return true;
            }
            if (this.PlayerId != other.PlayerId)
            {
                return false;
            }
            return object.Equals(this._unknownFields, other._unknownFields);
        }

        /// <summary>
        /// PlayerId = 0 with no unknown fields hashes to 1. PlayerId = 7 gives 1 ^ 7 = 6.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            if (this.PlayerId != 0L)
            {
                hash ^= this.PlayerId.GetHashCode();
            }
            if (this._unknownFields != null)
            {
                hash ^= this._unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (this.PlayerId != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(this.PlayerId);
            }
            if (this._unknownFields != null)
            {
                this._unknownFields.WriteTo(output);
            }
        }

        /// <summary>
        /// Example: PlayerId = 1 costs one tag byte plus one varint byte, 2 in total. PlayerId = 0
        /// costs nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (this.PlayerId != 0L)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.PlayerId);
            }
            if (this._unknownFields != null)
            {
                size += this._unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// A PlayerId of 0 in other leaves the local value in place. A null other is ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(UserShortIdsReq other)
        {
            if (other != null)
            {
                if (other.PlayerId != 0L)
                {
                    this.PlayerId = other.PlayerId;
                }
                this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFrom(this._unknownFields, other._unknownFields);
            }
        }

        /// <summary>
        /// The same read loop as the switch form above, written as an if. Tag 8 reads PlayerId. Any
        /// other tag goes to the unknown set, including field 1 sent length-delimited (tag 10).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if (tag != 8)
                {
                    this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFieldFrom(this._unknownFields, input);
                }
                else
                {
                    this.PlayerId = input.ReadInt64();
                }
            }
        }


        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.MessageParser<UserShortIdsReq> Parser
        {
            get
            {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get
            {
                return UserIntReflection.Descriptor.MessageTypes[0x37];
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public long PlayerId
        {
            get
            {
                return this.playerId_;
            }
            set
            {
                this.playerId_ = value;
            }
        }
    }

    /// <summary>
    /// Carries a repeated int64 list, ShortId (field 1). The list is created with the instance and
    /// is never null. There is no setter, so callers change its contents through the getter.
    /// </summary>
    public sealed class UserShortIdsRes : global::Google.Protobuf.IMessage<UserShortIdsRes>, global::Google.Protobuf.IMessage, global::System.IEquatable<UserShortIdsRes>, global::Google.Protobuf.IDeepCloneable<UserShortIdsRes>
    {
        private global::Google.Protobuf.UnknownFieldSet _unknownFields;
        private static readonly global::Google.Protobuf.MessageParser<UserShortIdsRes> _parser = new global::Google.Protobuf.MessageParser<UserShortIdsRes>(() => new UserShortIdsRes());
        /// <summary>
        /// Declared readonly, but a constructor may still assign it, which the copy constructor
        /// does.
        /// </summary>
        private readonly global::Google.Protobuf.Collections.RepeatedField<long> shortId_ = new global::Google.Protobuf.Collections.RepeatedField<long>();
        /// <summary>
        /// The codec's tag 10 means field 1, length-delimited. For a repeated primitive this makes
        /// WriteTo use packed encoding: one tag, one length, then all the varints back to back.
        /// </summary>
        private static readonly global::Google.Protobuf.FieldCodec<long> _repeated_shortId_codec = global::Google.Protobuf.FieldCodec.ForInt64(0xa);
        public const int ShortIdFieldNumber = 1;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public UserShortIdsRes()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public UserShortIdsRes(UserShortIdsRes other) : this()
        {
            // The list is cloned, so the copy and the source can be changed independently.
            this.shortId_ = other.shortId_.Clone();
            this._unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public UserShortIdsRes Clone()
        {
            return new UserShortIdsRes(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return this.Equals(other as UserShortIdsRes);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(UserShortIdsRes other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other))
            {
                return true;
            }
            // RepeatedField equality compares count and elements in order, so [1, 2] and [2, 1]
            // are unequal.
            if (!this.shortId_.Equals(other.shortId_))
            {
                return false;
            }
            return object.Equals(this._unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // Mixed in unconditionally, unlike the scalar fields, because equal lists, including
            // two empty ones, give equal hashes.
            hash ^= this.shortId_.GetHashCode();
            if (this._unknownFields != null)
            {
                hash ^= this._unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            // Writes nothing for an empty list. Example: [1, 300] is written as tag 10, length 3,
            // one byte for 1 and two for 300, five bytes in all.
            this.shortId_.WriteTo(output, _repeated_shortId_codec);
            if (this._unknownFields != null)
            {
                this._unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            // Matches WriteTo. For [1, 300] this is 1 tag byte + 1 length byte + 3 data bytes = 5.
            // An empty list adds 0.
            size += this.shortId_.CalculateSize(_repeated_shortId_codec);
            if (this._unknownFields != null)
            {
                size += this._unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// Appends other's entries after the local ones instead of replacing them, so merging the
        /// same source twice repeats its values. A null other is ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(UserShortIdsRes other)
        {
            if (other != null)
            {
                this.shortId_.Add(other.shortId_);
                this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFrom(this._unknownFields, other._unknownFields);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Tag 8 (a single unpacked varint) and tag 10 (a packed run) both go to
                    // AddEntriesFrom, which reads either form. The reader therefore accepts lists
                    // from senders using either encoding. Entries are appended, so repeated
                    // occurrences of the field build up.
                    case 8:
                    case 10:
                    {
                        this.shortId_.AddEntriesFrom(input, _repeated_shortId_codec);
                        continue;
                    }
                }
                    
                this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFieldFrom(this._unknownFields, input);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.MessageParser<UserShortIdsRes> Parser
        {
            get
            {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get
            {
                return UserIntReflection.Descriptor.MessageTypes[0x38];
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Google.Protobuf.Collections.RepeatedField<long> ShortId
        {
            get
            {
                return this.shortId_;
            }
        }
    }

    /// <summary>
    /// Like BindShortIdRes, this declares no fields, and whatever it reads is kept only as unknown
    /// fields.
    /// </summary>
    public sealed class ModelOnOffListReq : global::Google.Protobuf.IMessage<ModelOnOffListReq>, global::Google.Protobuf.IMessage, global::System.IEquatable<ModelOnOffListReq>, global::Google.Protobuf.IDeepCloneable<ModelOnOffListReq>
    {
        private global::Google.Protobuf.UnknownFieldSet _unknownFields;
        private static readonly global::Google.Protobuf.MessageParser<ModelOnOffListReq> _parser = new global::Google.Protobuf.MessageParser<ModelOnOffListReq>(() => new ModelOnOffListReq());

        [global::System.Diagnostics.DebuggerNonUserCode]
        public ModelOnOffListReq()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public ModelOnOffListReq(ModelOnOffListReq other) : this()
        {
            this._unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public ModelOnOffListReq Clone()
        {
            return new ModelOnOffListReq(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return this.Equals(other as ModelOnOffListReq);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(ModelOnOffListReq other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other))
            {
                return true;
            }
            return object.Equals(this._unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            if (this._unknownFields != null)
            {
                hash ^= this._unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (this._unknownFields != null)
            {
                this._unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (this._unknownFields != null)
            {
                size += this._unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(ModelOnOffListReq other)
        {
            if (other != null)
            {
                this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFrom(this._unknownFields, other._unknownFields);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // Every incoming field is stored in the unknown set, so a parse followed by
                // WriteTo returns the same fields.
                this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFieldFrom(this._unknownFields, input);
            }
        }


        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.MessageParser<ModelOnOffListReq> Parser
        {
            get
            {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get
            {
                return UserIntReflection.Descriptor.MessageTypes[0x39];
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }
    }

    /// <summary>
    /// Carries a repeated list of ModelOnOff messages as field 1. Each element is written as its
    /// own tag-10 entry with a length prefix, because message elements cannot be packed.
    /// </summary>
    public sealed class ModelOnOffListRes : global::Google.Protobuf.IMessage<ModelOnOffListRes>, global::Google.Protobuf.IMessage, global::System.IEquatable<ModelOnOffListRes>, global::Google.Protobuf.IDeepCloneable<ModelOnOffListRes>
    {
        private global::Google.Protobuf.UnknownFieldSet _unknownFields;
        private static readonly global::Google.Protobuf.MessageParser<ModelOnOffListRes> _parser = new global::Google.Protobuf.MessageParser<ModelOnOffListRes>(() => new ModelOnOffListRes());
        /// <summary>
        /// The list exists from construction and is never null. Only the copy constructor replaces
        /// it.
        /// </summary>
        private readonly global::Google.Protobuf.Collections.RepeatedField<ModelOnOff> modelList_ = new global::Google.Protobuf.Collections.RepeatedField<ModelOnOff>();
        /// <summary>
        /// When reading, the codec builds elements through ModelOnOff.Parser. When writing, it puts
        /// tag 10 and the element's byte length before each element's bytes.
        /// </summary>
        private static readonly global::Google.Protobuf.FieldCodec<ModelOnOff> _repeated_modelList_codec = global::Google.Protobuf.FieldCodec.ForMessage<ModelOnOff>(0xa, ModelOnOff.Parser);
        public const int ModelListFieldNumber = 1;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public ModelOnOffListRes()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public ModelOnOffListRes(ModelOnOffListRes other) : this()
        {
            // RepeatedField.Clone also clones elements that implement IDeepCloneable, so such
            // elements are not shared between the copy and the source.
            this.modelList_ = other.modelList_.Clone();
            this._unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public ModelOnOffListRes Clone()
        {
            return new ModelOnOffListRes(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return this.Equals(other as ModelOnOffListRes);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(ModelOnOffListRes other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other))
            {
                return true;
            }
            // Compares list length and elements pairwise in order, using each element's own
            // Equals.
            if (!this.modelList_.Equals(other.modelList_))
            {
                return false;
            }
            return object.Equals(this._unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            hash ^= this.modelList_.GetHashCode();
            if (this._unknownFields != null)
            {
                hash ^= this._unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            // An empty list writes nothing. Each element adds its tag, its length and its encoded
            // bytes.
            this.modelList_.WriteTo(output, _repeated_modelList_codec);
            if (this._unknownFields != null)
            {
                this._unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            // For each element: one tag byte, the varint size of the element's length, and the
            // element's own size.
            size += this.modelList_.CalculateSize(_repeated_modelList_codec);
            if (this._unknownFields != null)
            {
                size += this._unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(ModelOnOffListRes other)
        {
            if (other != null)
            {
                // Appends other's entries after the local ones. Entries at the same position are
                // not merged into each other.
                this.modelList_.Add(other.modelList_);
                this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFrom(this._unknownFields, other._unknownFields);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // Only tag 10 is accepted for the list, because message elements exist only in
                // length-delimited form. Each matching field adds parsed ModelOnOff elements, and
                // any other tag goes to the unknown set.
                if (tag != 10)
                {
                    this._unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFieldFrom(this._unknownFields, input);
                }
                else
                {
                    this.modelList_.AddEntriesFrom(input, _repeated_modelList_codec);
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.MessageParser<ModelOnOffListRes> Parser
        {
            get
            {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get
            {
                // As with the other messages, this position in UserIntReflection's message list
                // has to match this type.
                return UserIntReflection.Descriptor.MessageTypes[0x3a];
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }

        /// <summary>
        /// Getter only: callers fill, reorder or clear the list in place. Element order is kept on
        /// the wire and affects Equals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Google.Protobuf.Collections.RepeatedField<ModelOnOff> ModelList
        {
            get
            {
                return this.modelList_;
            }
        }
    }
}
