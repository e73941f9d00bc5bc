/*
 * Encodes eight directions clockwise from Forward in steps of one, plus Standing as 8.
 */
namespace FifaLibrary08
{
    public enum EPlayingDirection
    {
        Forward = 0x0,
        ForwardRight = 0x1,
        Right = 0x2,
        BackRight = 0x3,
        Back = 0x4,
        BackLeft = 0x5,
        Left = 0x6,
        ForwardLeft = 0x7,
        Standing = 0x8,
    }
}
