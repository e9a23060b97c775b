/// <summary>
/// Record types of the .idd index; each marker is the MPEG start code id of the element at the
/// offset that follows it.
/// </summary>
internal static class Index
{
    public enum Marker : byte
    {
        StartPicture = 0x00,
        Sequence = 0xb3,
        SequenceEnd = 0xb7,
        GroupOfPictures = 0xb8
    }
}
