/*
 * Assembles an MPEG video elementary stream into whole sequences. Read pulls payload units from
 * the PES reader into one shared buffer, expecting a sequence header, an optional group header and
 * a run of pictures. It rejects a sequence whose first picture is not I, whose temporal references
 * are not a permutation of 0..n-1, or whose picture PTS do not follow the picture duration.
 * Accepted sequences get rebuilt PTS and sort DTS values, and Write(ESSplitWriter) emits them with
 * index entries, advancing sortDts and iddPos until Split resets both. A compact binary form
 * stores only headers and lengths, so Read(BinaryReader, Stream) can reload a sequence from raw
 * stream data.
 */
using System;
using System.Text;
using System.IO;

class VideoES : IEsStream
{
    public TimeStamp PTS;

    /// <summary>
    /// This is the display start of the sequence. For example, with first-picture temporal
    /// reference 2 and duration d, it is pts0 - 2d.
    /// </summary>
    public long StartCycles
    {
        get { return pictures[0].PTS.Cycles - pictures[0].TemporalReference * sequence.PictureDuration; }
    }

    /// <summary>
    /// This equals StartCycles + PictureNum * d.
    /// </summary>
    public long EndCycles
    {
        get { return pictures[0].PTS.Cycles + sequence.PictureDuration * (sequence.PictureNum - pictures[0].TemporalReference); }
    }

    /// <summary>
    /// Negative markers let Read(BinaryReader, Stream) tell a PTS record from a sequence record.
    /// </summary>
    public const int PtsIndicatorHash = -1;
    public const int SequenceIndicatorHash = -2;

    private long iddPos;
    private VideoPES pes;
    private PacketList packetList;
    
    private Sequence sequence;
    private GroupOfPictures groupOfPictures;
    private Picture[] pictures;
    private int sequenceLength;
    /// <summary>
    /// The sequence, group and all pictures share this one buffer and refer to it by offset, so
    /// each Read overwrites the previous sequence's bytes.
    /// </summary>
    private const int bufferLength = 1000000;
    /// <summary>
    /// The picture objects are allocated once and reused for every sequence.
    /// </summary>
    private const int maxPicturesPerSequence = 1024;
    private byte[] buffer;

    /// <summary>
    /// isPtsValid is false whenever PTS continuity has been lost, and the resync sets isWritePts so
    /// the next binary Write emits a PTS record.
    /// </summary>
    private bool isPtsValid;
    private bool isWritePts;
    private long lastPtsCycles, nextPtsCycles;

    /// <summary>
    /// The start value is restored by Split. It grows by PictureNum * duration for each written
    /// sequence.
    /// </summary>
    private long sortDts = 8467200;

    /// <summary>
    /// The record is: optional PTS marker plus 8-byte cycles, then the sequence marker, the 7-byte
    /// sequence record, the 2-byte group offset, and one 4-byte record per picture.
    /// </summary>
    public void Write(BinaryWriter bw)
    {
        if (isWritePts) // an "invalid" PTS value
        {
            bw.Write(PtsIndicatorHash);
            bw.Write(lastPtsCycles);
            isWritePts = false;
        }

        bw.Write(SequenceIndicatorHash);
        sequence.Write(bw);
        groupOfPictures.Write(bw);
        for (int i = 0; i < sequence.PictureNum; i++)
            pictures[i].Write(bw);
    }

    public void WriteIddLast(ESSplitWriter s)
    {
        s.IddWriter.Write((byte)Index.Marker.SequenceEnd);
        s.IddWriter.Write(iddPos);
        s.InfoWriter.Write(System.Text.Encoding.UTF8.GetBytes(
                              String.Format("<SeqEnd adr=\"{0}\" /></IndexContainer>", iddPos)));
    }

    public int Read(BinaryReader br, Stream s)
    {
        // Without a PTS record, the sequence continues from the previous nextPtsCycles.
        lastPtsCycles = nextPtsCycles;
        int val = br.ReadInt32();
        if (val == PtsIndicatorHash)
        {
            lastPtsCycles = br.ReadInt64();
            val = br.ReadInt32();
        }

        if (val == SequenceIndicatorHash)
        {
            int bytes = sequence.Read(br);
            groupOfPictures.Read(br);
            for (int i = 0; i < sequence.PictureNum; i++)
                bytes = pictures[i].Read(br, bytes);
            sequenceLength = bytes;

            nextPtsCycles = lastPtsCycles + sequence.PictureNum * sequence.PictureDuration;
            return s.Read(buffer, 0, sequenceLength);
        }
        else
            throw new Exception("Video Hash stream Format Error!");
    }

    public void Write(ESSplitWriter s)
    {
        sequence.PatchBitRateValue(9000000);
        // Time codes are rewritten only when a group header exists.
        if (packetList.Record.IsRewriteGopTimeCodes && groupOfPictures.Offset >= 0)
        {
            // sortDts minus its start value is the cycles of pictures written since construction
            // or the last Split, so time codes restart at 0 after a split.
            groupOfPictures.PatchTimeCode(sortDts - 8467200, sequence.PictureDuration);
        }
        sequence.Write(s);

        for (int i = 0; i < sequence.PictureNum; i++)
            pictures[i].Write(s);

        sortDts += sequence.PictureNum * sequence.PictureDuration;

        // Each address is a byte position in the data written since Split. The sequence sits at
        // iddPos and the group at iddPos + Offset, then iddPos moves past the headers and each
        // picture's WriteIdd advances it by that picture's length.
        s.IddWriter.Write((byte)Index.Marker.Sequence);
        s.IddWriter.Write(iddPos);
        s.InfoWriter.Write(System.Text.Encoding.UTF8.GetBytes(String.Format("<Seq adr=\"{0}\" ratio=\"{1}\" />",
                           iddPos, sequence.AspectRatioInformation)));

        // A sequence header without a group header (Offset -1) has no group to index.
        if (groupOfPictures.Offset >= 0)
        {
            s.IddWriter.Write((byte)Index.Marker.GroupOfPictures);
            s.IddWriter.Write(iddPos + groupOfPictures.Offset);
            s.InfoWriter.Write(System.Text.Encoding.UTF8.GetBytes(String.Format("<GOP adr=\"{0}\" />",
                               iddPos + groupOfPictures.Offset)));
        }

        iddPos += sequence.Length;

        for(int i = 0; i < sequence.PictureNum; i++)
            pictures[i].WriteIdd(s.IddWriter, s.InfoWriter, ref iddPos);
    }

    public void Split()
    {
        sortDts = 8467200;
        iddPos = 0;        
    }

    public VideoES(PacketList pl, Packet p, uint s, int pos)
    {
        this.pes = new VideoPES(pl, p, s, pos);
        this.packetList = pl;
        PTS = new TimeStamp();
        buffer = new byte[bufferLength];
        sequence = new Sequence(buffer);
        groupOfPictures = new GroupOfPictures(buffer);
        pictures = new Picture[maxPicturesPerSequence];
        for (int i = 0; i < pictures.Length; i++)
            pictures[i] = new Picture(buffer);
    }
    
    /// <summary>
    /// Returns false only when the PES reader yields 0 bytes. Rejected sequences are skipped with
    /// continue and reading goes on.
    /// </summary>
    public bool Read()
    {
        int pos;
        int pictureCount;
        long pictureDuration;
        while (true)
        {
            int bytes = 0;
            // This is the expected PTS for the sequence about to be read.
            lastPtsCycles = nextPtsCycles;

            TimeStamp sequencePts;
            do
            {
                // Each unit is read to offset 0 and discarded until one parses as a sequence
                // header.
                bytes = pes.Read(buffer, 0);
                sequencePts = pes.GetPTS();

                if (bytes == 0)
                    return false; //end of stream
            } while (sequence.Read(bytes) == 0); //no sequence header found

            pos = bytes;

            if (sequencePts != null)
            {
                // PTS is resynced from the stream when it strays from the expected value or
                // continuity was already lost.
                if (isPtsValid && !sequencePts.IsNearlyEqual(lastPtsCycles) || !isPtsValid)
                {
                    isPtsValid = false;
                    lastPtsCycles = sequencePts.Cycles;
                }
                this.PTS = sequencePts;
            }

            if (pes.NextSync == GroupOfPictures.Sync)
            {
                // The group header starts where the sequence header ended.
                groupOfPictures.Offset = bytes;
                bytes = pes.Read(buffer, pos);
                if (bytes == 0)
                    return false; //end of stream
                pos += bytes;
            }
            else
                groupOfPictures.Offset = -1;

            // Length covers the sequence and group headers, and the first picture starts here.
            sequence.Length = pos;
            pictureCount = 0;
            bool isSequenceError = false;
            while (!isSequenceError && pes.NextSync == Picture.Sync)
            {
                while (pes.NextSync == Picture.Sync)
                {
                    bytes = pes.Read(buffer, pos);
                    if (bytes == 0)
                        return false; //end of stream
                    // One bad picture header rejects the whole sequence.
                    if (pictures[pictureCount].Read(pos, bytes) == 0)
                    {
                        isSequenceError = true;
                        break;
                    }
                    pos += bytes;
                    pictures[pictureCount].Length = bytes;
                    pictures[pictureCount++].PTS = pes.GetPTS();
                    // With 1024 slots, reaching 1023 pictures rejects the sequence.
                    if (pictureCount >= maxPicturesPerSequence - 1)
                    {
                        isSequenceError = true;
                        break;
                    }
                }
            }
            if (isSequenceError)
            {
                isPtsValid = false;
                continue;
            }

            // A header with no pictures is skipped without marking PTS as lost.
            if (pictureCount == 0)
                continue;
            if (pictures[0].CodingType != Picture.Coding.I)
            {
                isPtsValid = false;
                continue;
            }
            sequence.PictureNum = pictureCount;
            
            // check pts variation
            pictureDuration = sequence.PictureDuration;
            for (int i = 0; i < pictureCount; i++)
                pictures[i].Used = false;
            // Example in decode order: I(2) B(0) B(1) P(5) B(3) B(4). Every reference is below 6,
            // each slot is marked Used, and B(0) must carry PTS last + (0 - 2) * d.
            for (int i = 0; i < pictureCount && !isSequenceError; i++)
            {
                int n = pictures[i].TemporalReference;
                if (n >= pictureCount)
                {
                    isSequenceError = true; // temporal reference error
                    break;
                }
                pictures[n].Used = true;
                TimeStamp picturePts = pictures[i].PTS;
                if (picturePts != null)
                {
                    n -= pictures[0].TemporalReference;
                    if (!picturePts.IsNearlyEqual(lastPtsCycles + n * pictureDuration))
                        isSequenceError = true; // time code error
                }
            }
            // Any unmarked index means a temporal reference was missing or repeated.
            for (int i = 0; i < pictureCount && !isSequenceError; i++)
                if (!pictures[i].Used)
                    isSequenceError = true; // temporal reference error

            if (isSequenceError)
            {
                isPtsValid = false;
                continue;
            }

            break;
        }

        if (!isPtsValid)
        {
            isWritePts = true;
            isPtsValid = true;
        }
        int ref0 = pictures[0].TemporalReference;
        for (int i = 0; i < pictureCount; i++)
        {
            // PTS are rebuilt from lastPtsCycles, so pictures without a PES PTS also get a value.
            pictures[i].PTS = new TimeStamp(
                lastPtsCycles + sequence.PictureDuration * (pictures[i].TemporalReference - ref0));
            // Sort DTS follow decode order, one duration apart.
            pictures[i].SortDts = sortDts + i * sequence.PictureDuration;
        }

        sequence.SortDts = sortDts;
        // The offset from the first decoded picture back to the display start.
        sequence.PtsOffset = pictures[0].TemporalReference * sequence.PictureDuration;
        // The next sequence's PTS is checked against this value.
        nextPtsCycles = lastPtsCycles + pictureCount * pictureDuration;
        sequenceLength = pos;

        return true;
    }

    public void RemoveTrailingBFrames()
    {
        int bFrameCount = pictures[0].TemporalReference;
        if (bFrameCount == 0)
            return;

        for (int i = 0; i < bFrameCount; i++)
        {
            // Each pass rotates pictures[1] to the end of the used range, keeping the pooled
            // object in the array.
            Picture swap = pictures[1];
            // The dropped bytes stay in the buffer. They are simply no longer written, because
            // every picture writes from its own offset.
            sequenceLength -= swap.Length;
            for (int j = 1; j < sequence.PictureNum - 1; j++)
                pictures[j] = pictures[j + 1];
            pictures[sequence.PictureNum - 1] = swap;
        }
        sequence.PictureNum -= bFrameCount;
        for (int i = 0; i < sequence.PictureNum; i++)
            pictures[i].PatchTemporalReference(-bFrameCount);
        if (groupOfPictures.Offset >= 0)
            groupOfPictures.PatchToClosedGop();
    }
    
    public bool IsFormatChange
    {
        get { return sequence.IsFormatChange; }
    }
}
