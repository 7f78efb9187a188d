/*
 * Defines four protobuf message types (VersionResponse, StateResponse, None and Boolean) plus a
 * reflection class that builds the file descriptor they share. The static constructor of
 * NcziDiagReflection decodes Base64 descriptor bytes. It links each message type to its parser and
 * property names. Each message's static Descriptor then picks its own entry by index. Writing goes
 * from WriteTo into InternalWriteTo, which emits only non-default fields and then any unknown
 * fields kept from parsing; CalculateSize must predict that exact byte count. Parsing goes from
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which assigns known tags and stores all
 * other tags in _unknownFields so they survive a round trip.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace OtvoreneZdravie {

  /// <summary>
  /// Holds the single file-level descriptor that all four message classes below read their own
  /// descriptors from.
  /// </summary>
  public static class NcziDiagReflection {

    #region Descriptor
    /// <summary>
    /// Each message's static Descriptor reads this property. The first such read runs the static
    /// constructor, so the descriptor is built once per application domain.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first use of Descriptor, and builds the descriptor from serialized
    /// bytes plus the list of matching CLR types.
    /// </summary>
    static NcziDiagReflection() {
      // The string pieces are concatenated and then Base64-decoded into the serialized descriptor.
      // Editing these bytes without also updating the type list below would break the mapping
      // between descriptor entries and classes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9uY3ppX2RpYWcucHJvdG8SEG90dm9yZW5lX3pkcmF2aWUiIgoPVmVyc2lv",
            "blJlc3BvbnNlEg8KB3ZlcnNpb24YASABKAkiUwoNU3RhdGVSZXNwb25zZRIY",
            "ChBjb25uZWN0aW9uUGFyYW1zGAEgASgJEg4KBm9ubGluZRgCIAEoCBILCgNp",
            "YW0YAyABKAgSCwoDZXNiGAQgASgIIgYKBE5vbmUiFwoHQm9vbGVhbhIMCgR0",
            "cnVlGAEgASgIMpcDCghOY3ppRGlhZxJCCgVTdGF0ZRIWLm90dm9yZW5lX3pk",
            "cmF2aWUuTm9uZRofLm90dm9yZW5lX3pkcmF2aWUuU3RhdGVSZXNwb25zZSIA",
            "EkYKB1ZlcnNpb24SFi5vdHZvcmVuZV96ZHJhdmllLk5vbmUaIS5vdHZvcmVu",
            "ZV96ZHJhdmllLlZlcnNpb25SZXNwb25zZSIAEkQKEFVubG9ja0ZpbGVVcGRh",
            "dGUSFi5vdHZvcmVuZV96ZHJhdmllLk5vbmUaFi5vdHZvcmVuZV96ZHJhdmll",
            "Lk5vbmUiABI7CgdSZXN0YXJ0EhYub3R2b3JlbmVfemRyYXZpZS5Ob25lGhYu",
            "b3R2b3JlbmVfemRyYXZpZS5Ob25lIgASOgoGUmVib290EhYub3R2b3JlbmVf",
            "emRyYXZpZS5Ob25lGhYub3R2b3JlbmVfemRyYXZpZS5Ob25lIgASQAoMRml4",
            "U21hcnRDYXJkEhYub3R2b3JlbmVfemRyYXZpZS5Ob25lGhYub3R2b3JlbmVf",
            "emRyYXZpZS5Ob25lIgBiBnByb3RvMw=="));
      // The empty FileDescriptor array means no other descriptor files are listed as dependencies.
      // The four GeneratedClrTypeInfo entries are in positions 0 to 3, matching the MessageTypes
      // indexes used by VersionResponse, StateResponse, None and Boolean. Each entry names the
      // class, its parser and the property names that reflection binds to the fields; None passes
      // null because it has no fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::OtvoreneZdravie.VersionResponse), global::OtvoreneZdravie.VersionResponse.Parser, new[]{ "Version" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::OtvoreneZdravie.StateResponse), global::OtvoreneZdravie.StateResponse.Parser, new[]{ "ConnectionParams", "Online", "Iam", "Esb" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::OtvoreneZdravie.None), global::OtvoreneZdravie.None.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::OtvoreneZdravie.Boolean), global::OtvoreneZdravie.Boolean.Parser, new[]{ "True" }, null, null, null, null)
          }));
    }
    #endregion

  }

  #region Messages

  /// <summary>
  /// Informácia o aktulnej verzii otvoreneho zdravia
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class VersionResponse : pb::IMessage<VersionResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Holds fields whose tags this class does not recognise. It stays null until such a field is
    /// parsed or merged in, and every method below treats null as an empty set.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Shared parser. It creates an empty VersionResponse through the factory in _parser and merges
    /// the input into it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<VersionResponse> Parser { get { return _parser; } }

    /// <summary>
    /// Index 0 matches the position of VersionResponse in the type list built by
    /// NcziDiagReflection's static constructor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::OtvoreneZdravie.NcziDiagReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Returns the same static descriptor, so code that only holds an IMessage sees the same
    /// metadata as code that uses the class directly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// The factory lambda gives the parser a fresh instance per parse, so parsed messages never
    /// share state.
    /// </summary>
    private static readonly pb::MessageParser<VersionResponse> _parser = new pb::MessageParser<VersionResponse>(() => new VersionResponse());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VersionResponse() {
    }

    /// <summary>
    /// Assigning version_ directly is enough because strings are immutable. Unknown fields are
    /// passed through UnknownFieldSet.Clone rather than shared by reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VersionResponse(VersionResponse other) : this() {
      version_ = other.version_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns an independent copy through the copy constructor, so changes to the copy do not
    /// reach this instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VersionResponse Clone() {
      return new VersionResponse(this);
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string and cannot become null, because the setter rejects null. Later
    /// code reads Version.Length without a null check because of this.
    /// </summary>
    private string version_ = "";
    /// <summary>
    /// aktuálna verzia
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Version {
      get { return version_; }
      set {
        // CheckNotNull throws ArgumentNullException for a null value, which keeps version_
        // non-null.
        version_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast gives null for any object that is not a VersionResponse, so the typed overload
      // returns false for it.
      return Equals(other as VersionResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(VersionResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Version != other.Version) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Version.Length != 0) hash ^= Version.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces a JSON rendering of the message for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes back into InternalWriteTo below, where the actual field encoding
      // happens.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty Version is skipped entirely, so a default message writes no bytes for this field.
      if (Version.Length != 0) {
        // Tag 10 is (1 << 3) | 2, meaning field 1 with the length-delimited wire type used for
        // strings.
        output.WriteRawTag(10);
        output.WriteString(Version);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after the known ones, which re-emits data this class could
        // not interpret.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Version.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Version);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(VersionResponse other) {
      if (other == null) {
        return;
      }
      if (other.Version.Length != 0) {
        Version = other.Version;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage routes into InternalMergeFrom below. Because it merges, fields already set
      // on this instance stay set unless the input overwrites them.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      // Reads tags until ReadTag returns 0 at the end of input. If tag 10 occurs more than once,
      // the last string read wins.
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      if(tag == 10) {
        Version = input.ReadString();
      } else {
        // Any other tag is preserved in _unknownFields instead of being dropped, so WriteTo can
        // emit it again.
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
      }
    }
  }

  /// <summary>
  /// Carries a connection string and three flags (Online, Iam and Esb). It is encoded with the same
  /// default-skipping rules as VersionResponse.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class StateResponse : pb::IMessage<StateResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Null until an unrecognised tag is parsed or merged, and treated as empty wherever it is
    /// read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<StateResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 matches the position of StateResponse in the type list built by
      // NcziDiagReflection's static constructor.
      get { return global::OtvoreneZdravie.NcziDiagReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    private static readonly pb::MessageParser<StateResponse> _parser = new pb::MessageParser<StateResponse>(() => new StateResponse());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public StateResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public StateResponse(StateResponse other) : this() {
      // Copies all four field values directly; the string is immutable and the others are value
      // types, so nothing is shared in a mutable way.
      connectionParams_ = other.connectionParams_;
      online_ = other.online_;
      iam_ = other.iam_;
      esb_ = other.esb_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public StateResponse Clone() {
      return new StateResponse(this);
    }

    /// <summary>Field number for the "connectionParams" field.</summary>
    public const int ConnectionParamsFieldNumber = 1;
    /// <summary>
    /// Never null: it starts empty and the setter rejects null, so Length checks elsewhere are
    /// enough.
    /// </summary>
    private string connectionParams_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ConnectionParams {
      get { return connectionParams_; }
      set {
        // Throws ArgumentNullException for null instead of storing it.
        connectionParams_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "online" field.</summary>
    public const int OnlineFieldNumber = 2;
    /// <summary>
    /// Like iam_ and esb_, this flag defaults to false, and false is treated as the unset value
    /// that is neither written nor merged.
    /// </summary>
    private bool online_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Online {
      get { return online_; }
      set {
        online_ = value;
      }
    }

    /// <summary>Field number for the "iam" field.</summary>
    public const int IamFieldNumber = 3;
    private bool iam_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Iam {
      get { return iam_; }
      set {
        iam_ = value;
      }
    }

    /// <summary>Field number for the "esb" field.</summary>
    public const int EsbFieldNumber = 4;
    private bool esb_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Esb {
      get { return esb_; }
      set {
        esb_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as StateResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(StateResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each field is compared in turn, and the first difference returns false before the unknown
      // fields are checked.
      if (ConnectionParams != other.ConnectionParams) return false;
      if (Online != other.Online) return false;
      if (Iam != other.Iam) return false;
      if (Esb != other.Esb) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields contribute to the hash. With just Online true and no unknown
      // fields: 1 ^ true.GetHashCode() = 1 ^ 1 = 0. With Online and Iam both true the result is
      // back to 1, so equal hashes do not imply equal messages.
      if (ConnectionParams.Length != 0) hash ^= ConnectionParams.GetHashCode();
      if (Online != false) hash ^= Online.GetHashCode();
      if (Iam != false) hash ^= Iam.GetHashCode();
      if (Esb != false) hash ^= Esb.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order, and each one is written only when it differs
      // from its default.
      if (ConnectionParams.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ConnectionParams);
      }
      if (Online != false) {
        // Tag 16 is (2 << 3) | 0, meaning field 2 as a varint. Tags 24 and 32 below encode fields
        // 3 and 4 the same way.
        output.WriteRawTag(16);
        output.WriteBool(Online);
      }
      if (Iam != false) {
        output.WriteRawTag(24);
        output.WriteBool(Iam);
      }
      if (Esb != false) {
        output.WriteRawTag(32);
        output.WriteBool(Esb);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Each true flag costs 2 bytes: one tag byte and one varint byte. Example: ConnectionParams
      // "abc" with only Online true gives (1 + 1 + 3) + 2 = 7.
      if (ConnectionParams.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConnectionParams);
      }
      if (Online != false) {
        size += 1 + 1;
      }
      if (Iam != false) {
        size += 1 + 1;
      }
      if (Esb != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(StateResponse other) {
      // False flags in the source never overwrite, so a merge can turn a flag on but never off. An
      // empty source ConnectionParams likewise leaves the current value.
      if (other == null) {
        return;
      }
      if (other.ConnectionParams.Length != 0) {
        ConnectionParams = other.ConnectionParams;
      }
      if (other.Online != false) {
        Online = other.Online;
      }
      if (other.Iam != false) {
        Iam = other.Iam;
      }
      if (other.Esb != false) {
        Esb = other.Esb;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Merges the stream into this instance through InternalMergeFrom.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Loops until ReadTag returns 0. Each recognised tag overwrites its field, so a repeated
      // field keeps the last value read.
      while ((tag = input.ReadTag()) != 0)
      if(tag == 10) {
        ConnectionParams = input.ReadString();
      } else if(tag == 16) {
        Online = input.ReadBool();
      } else if(tag == 24) {
        Iam = input.ReadBool();
      } else if(tag == 32) {
        Esb = input.ReadBool();
      } else {
        // Tags other than 10, 16, 24 and 32 are preserved in _unknownFields for re-serialization.
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
      }
    }
  }

  /// <summary>
  /// A message with no fields of its own. Its only state is the unknown-field set, so any fields it
  /// receives are still kept and written back.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class None : pb::IMessage<None>
      , pb::IBufferMessage
  {
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<None> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 matches the position of None in the type list built by NcziDiagReflection's static
      // constructor.
      get { return global::OtvoreneZdravie.NcziDiagReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    private static readonly pb::MessageParser<None> _parser = new pb::MessageParser<None>(() => new None());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public None() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public None(None other) : this() {
      // The only state to copy is the unknown-field set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public None Clone() {
      return new None(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as None);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(None other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no declared fields, two instances are equal exactly when their unknown-field sets are
      // equal, including when both are null.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Returns 1 when no unknown fields are present.
      int hash = 1;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // With no unknown fields, this writes zero bytes.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Returns 0 when there are no unknown fields, in line with the zero bytes InternalWriteTo
      // then writes.
      int size = 0;
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(None other) {
      if (other == null) {
        return;
      }
      // Only the unknown-field sets are combined, since there is nothing else to merge.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Routes into InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Every tag is unknown to this class, so each field read is added to _unknownFields until
      // ReadTag returns 0.
      while ((tag = input.ReadTag()) != 0)
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
    }
  }

  /// <summary>
  /// Wraps a single flag exposed as the property True.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class Boolean : pb::IMessage<Boolean>
      , pb::IBufferMessage
  {
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Boolean> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 matches the position of Boolean in the type list built by NcziDiagReflection's
      // static constructor.
      get { return global::OtvoreneZdravie.NcziDiagReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    private static readonly pb::MessageParser<Boolean> _parser = new pb::MessageParser<Boolean>(() => new Boolean());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Boolean() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Boolean(Boolean other) : this() {
      // Copies the flag value and clones the unknown-field set.
      true_ = other.true_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Boolean Clone() {
      return new Boolean(this);
    }

    /// <summary>Field number for the "true" field.</summary>
    public const int TrueFieldNumber = 1;
    /// <summary>
    /// Backing field for True. It defaults to false, which counts as unset for writing and merging.
    /// </summary>
    private bool true_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool True {
      get { return true_; }
      set {
        true_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Boolean);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Boolean other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (True != other.True) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // A false flag adds nothing, so an instance with True false and no unknown fields hashes to
      // 1; with True set, 1 ^ 1 gives 0.
      if (True != false) hash ^= True.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Delegates to InternalWriteTo through WriteRawMessage.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (True != false) {
        // Tag 8 is (1 << 3) | 0, meaning field 1 as a varint. It is written only when the flag is
        // true.
        output.WriteRawTag(8);
        output.WriteBool(True);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Returns 2 for a true flag (1 tag byte plus 1 value byte) and 0 for false, before any
      // unknown fields are added.
      if (True != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Boolean other) {
      if (other == null) {
        return;
      }
      // A false source value never overwrites, so merging cannot reset True to false.
      if (other.True != false) {
        True = other.True;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Routes into InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Loops until ReadTag returns 0. Tag 8 sets the flag, with the last occurrence winning, and
      // any other tag goes to _unknownFields.
      while ((tag = input.ReadTag()) != 0)
      if(tag == 8) {
        True = input.ReadBool();
      } else {
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
      }
    }
  }

  #endregion
}
