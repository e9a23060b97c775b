/*
 * Contract for an elementary stream parser that AVStream selects and then only delegates to.
 */
using System;
using System.IO;

internal interface IEsStream
{
    Boolean Read();
    void Write(BinaryWriter bw);
    void Write(ESSplitWriter s);
    Boolean IsFormatChange { get; }
    void WriteIddLast(ESSplitWriter s);
    void Split();
}
