using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace OtvoreneZdravie {

  public static class NcziDiagReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static NcziDiagReflection() {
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
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<VersionResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::OtvoreneZdravie.NcziDiagReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    private static readonly pb::MessageParser<VersionResponse> _parser = new pb::MessageParser<VersionResponse>(() => new VersionResponse());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VersionResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VersionResponse(VersionResponse other) : this() {
      version_ = other.version_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VersionResponse Clone() {
      return new VersionResponse(this);
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 1;
    private string version_ = "";
    /// <summary>
    /// aktuálna verzia
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Version {
      get { return version_; }
      set {
        version_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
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
      if (Version.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Version);
      }
      if (_unknownFields != null) {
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
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      if(tag == 10) {
        Version = input.ReadString();
      } else {
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
      }
    }
  }

  #endregion
}
