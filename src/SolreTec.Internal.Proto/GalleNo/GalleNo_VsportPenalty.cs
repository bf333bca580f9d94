/*
 * Builds the file descriptor for the penalty messages once and exposes it through Descriptor. The
 * static constructor decodes an embedded Base64 block of serialized descriptor bytes. It then
 * links those bytes against the common descriptor they depend on. Finally, it binds five message
 * types to their CLR classes, parsers and property names.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace SolreTec.Internal.Proto.GalleNo {

  /// <summary>Holder for reflection information generated from GalleNo_VsportPenalty.proto</summary>
  public static class GalleNoVsportPenaltyReflection {

    #region Descriptor
    /// <summary>File descriptor for GalleNo_VsportPenalty.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor, which the runtime runs before the first access to
    /// Descriptor, so callers see it already assigned.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static GalleNoVsportPenaltyReflection() {
      // The Base64 fragments are concatenated back into a single block before decoding. Changing
      // any fragment alters the decoded bytes and can make FromGeneratedCode fail.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9TdGVsbGFyV2ViX3ZzcG9ydF9wZW5hbHR5LnByb3RvEhpjb20uU3RlbGxh",
            "ckFwcHMuU3RlbGxhcldlYhoXU3RlbGxhcldlYl9jb21tb24ucHJvdG8iyQEK",
            "DVBQZW5hbHR5U3RhdGUSCgoCaWQYASABKAQSDAoEbmFtZRgCIAEoCRINCgVy",
            "b3VuZBgDIAEoBBJACgVzdGF0ZRgEIAEoDjIxLmNvbS5TdGVsbGFyQXBwcy5T",
            "dGVsbGFyV2ViLlBWc3BvcnRHZW5lcmF0b3JQaGFzZRIOCgZyZXN1bHQYBSAB",
            "KAUSFQoNbmV4dF9zdGF0ZV9hdBgGIAEoAxISCgpjcmVhdGVkX2F0GAcgASgD",
            "EhIKCnVwZGF0ZWRfYXQYCCABKAMiSQoVUFBlbmFsdHlTdGF0ZVJlc3BvbnNl",
            "Eg0KBXJvdW5kGAEgASgEEg4KBnJlc3VsdBgCIAEoBRIRCgl0aW1lc3RhbXAY",
            "AyABKAMi+wEKHFBTdGF0ZVBlbmFsdHlIaXN0b3J5UmVzcG9uc2USQAoNY3Vy",
            "cmVudF9zdGF0ZRgBIAEoCzIpLmNvbS5TdGVsbGFyQXBwcy5TdGVsbGFyV2Vi",
            "LlBQZW5hbHR5U3RhdGUSFgoOc3RhcnRfc3RhdGVfYXQYAiABKAMSFwoPZmlu",
            "aXNoX3N0YXRlX2F0GAMgASgDEhQKDGN1cnJlbnRfdGltZRgEIAEoAxJCCgdo",
            "aXN0b3J5GAUgAygLMjEuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXJXZWIuUFBl",
            "bmFsdHlTdGF0ZVJlc3BvbnNlEg4KBm1vZHVsZRgGIAEoCSLiAQoWUFBlbmFs",
            "dHlHZW5lcmF0b3JTdGF0ZRJACg1jdXJyZW50X3N0YXRlGAEgASgLMikuY29t",
            "LlN0ZWxsYXJBcHBzLlN0ZWxsYXJXZWIuUFBlbmFsdHlTdGF0ZRJCCgdoaXN0",
            "b3J5GAIgAygLMjEuY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXJXZWIuUFBlbmFs",
            "dHlTdGF0ZVJlc3BvbnNlEhYKDnN0YXJ0X3N0YXRlX2F0GAMgASgDEhcKD2Zp",
            "bmlzaF9zdGF0ZV9hdBgEIAEoAxIRCgl2aWRlb191cmwYBSABKAkiXgoXUFBl",
            "bmFsdHlHZW5lcmF0b3JTdGFrZXMSDgoGbW9kdWxlGAEgASgJEhQKDGNoYW5u",
            "ZWxfbmFtZRgCIAEoCRINCgVyb3VuZBgDIAEoBBIOCgZzdGFrZXMYBCADKANC",
            "RgoaY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXJXZWJQAaoCJVN0ZWxsYXJBcHBz",
            "LkludGVybmFsLlByb3RvLlN0ZWxsYXJXZWJiBnByb3RvMw=="));
      // The dependency array supplies the common descriptor that the penalty messages reference.
      // The order of the GeneratedClrTypeInfo entries must match the order of message types in the
      // decoded descriptor. Each name array maps field order to C# property names. The trailing
      // nulls in each entry mean that message declares no oneofs, nested enums or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::SolreTec.Internal.Proto.GalleNo.GalleNoCommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.GalleNo.PPenaltyState), global::SolreTec.Internal.Proto.GalleNo.PPenaltyState.Parser, new[]{ "Id", "Name", "Round", "State", "Result", "NextStateAt", "CreatedAt", "UpdatedAt" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.GalleNo.PPenaltyStateResponse), global::SolreTec.Internal.Proto.GalleNo.PPenaltyStateResponse.Parser, new[]{ "Round", "Result", "Timestamp" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.GalleNo.PStatePenaltyHistoryResponse), global::SolreTec.Internal.Proto.GalleNo.PStatePenaltyHistoryResponse.Parser, new[]{ "CurrentState", "StartStateAt", "FinishStateAt", "CurrentTime", "History", "Module" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.GalleNo.PPenaltyGeneratorState), global::SolreTec.Internal.Proto.GalleNo.PPenaltyGeneratorState.Parser, new[]{ "CurrentState", "History", "StartStateAt", "FinishStateAt", "VideoUrl" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.GalleNo.PPenaltyGeneratorStakes), global::SolreTec.Internal.Proto.GalleNo.PPenaltyGeneratorStakes.Parser, new[]{ "Module", "ChannelName", "Round", "Stakes" }, null, null, null)
          }));
    }
    #endregion

  }
}
