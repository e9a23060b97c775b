/*
 * Holds a time as Int64 cycles, the 90 kHz PTS clock multiplied by 196, and converts between that
 * form and the five-byte PTS field with its marker bits. GetPTS uses CyclesPerSecond and
 * OverflowOffset to correct 33-bit wraparound.
 */
using System;

public class TimeStamp
{
    public const Int64 PtsCycleFactor = 196L;
    /// <summary>
    /// 90000 × 196 = 17,640,000 cycles per second.
    /// </summary>
    public const Int64 CyclesPerSecond = 90000L * PtsCycleFactor;
    /// <summary>
    /// One full 33-bit PTS range, about 26.5 hours, expressed in cycles.
    /// </summary>
    public const Int64 OverflowOffset = (1L << 33) * TimeStamp.PtsCycleFactor;

    /// <summary>
    /// 900 ticks of the 90 kHz clock is 10 ms.
    /// </summary>
    private const Int64 tolerance = 900 * PtsCycleFactor;

    public Int64 Cycles;

    public TimeStamp()
    {
    }

    public TimeStamp(Int64 cycles)
    {
        this.Cycles = cycles;
    }

    public TimeStamp(Byte[] buffer, Int32 offset)
    {
        // read 33 bit timestamp, skipping the marker bits
        this.Cycles = (buffer[offset + 0] & 0x0eL) << 29;
        this.Cycles |= ((Int64)buffer[offset + 1] << 22);
        this.Cycles |= (buffer[offset + 2] & 0xfeL) << 14;
        this.Cycles |= ((Int64)buffer[offset + 3] << 7);
        this.Cycles |= (buffer[offset + 4] & 0xfeL) >> 1;

        // Bits 32–30 come from byte 0, bits 29–15 from bytes 1–2 and bits 14–0 from bytes 3–4,
        // skipping each marker bit; the tick count is then scaled to cycles.
        this.Cycles *= TimeStamp.PtsCycleFactor;
    }

    public Boolean IsNearlyEqual(Int64 cycles)
    {
        // The comparison is strict, so a difference of exactly 10 ms is not nearly equal.
        if (Math.Abs(cycles - this.Cycles) < TimeStamp.tolerance)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Shows h:m:s and the leftover cycles within the second.
    /// </summary>
    public override string ToString()
    {
        Int64 hours, minutes, seconds;
        Int64 cyclesInSecond = this.Cycles % TimeStamp.CyclesPerSecond;
        // The variable hours first holds total seconds and is reduced step by step. For example,
        // 3723 s plus 5 cycles prints 01:02:03.00000005.
        hours = this.Cycles / TimeStamp.CyclesPerSecond;
        seconds = hours % 60;
        hours /= 60;
        minutes = hours % 60;
        hours /= 60;
        return String.Format("{0:D2}:{1:D2}:{2:D2}.{3:D8}", hours, minutes, seconds, cyclesInSecond);
    }

    public string ToString(Int64 frameCycles)
    {
        Int64 hours, minutes, seconds;
        // For example, frameCycles 705,600 (25 per second) with 8,820,000 cycles into the second
        // gives frame 12.
        Int64 frameIndex = (this.Cycles % TimeStamp.CyclesPerSecond) / frameCycles;
        hours = this.Cycles / TimeStamp.CyclesPerSecond;
        seconds = hours % 60;
        hours /= 60;
        minutes = hours % 60;
        hours /= 60;
        return String.Format("{0:D2}:{1:D2}:{2:D2}.{3:D2}", hours, minutes, seconds, frameIndex);
    }

    public void Write(Byte[] buffer, Int32 offset, Byte marker)
    {
        // write 33 bit timestamp with marker bits
        Int64 value = this.Cycles / TimeStamp.PtsCycleFactor;
        // Cycles are divided by 196 with truncation, and bits above the 33rd are dropped. marker
        // is ORed into byte 0 beside the top three bits.
        buffer[offset + 4] = (Byte)(((value & 0x7f) << 1) | 0x01);
        value >>= 7;
        buffer[offset + 3] = (Byte)(value & 0xff);
        value >>= 8;
        buffer[offset + 2] = (Byte)(((value & 0x7f) << 1) | 0x01);
        value >>= 7;
        buffer[offset + 1] = (Byte)(value & 0xff);
        value >>= 8;
        buffer[offset + 0] = (Byte)(((value & 0x07) << 1) | 0x01 | marker);
    }
}
