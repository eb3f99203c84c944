/*
 * Runs the CC-Link accessor against the in-memory board and prints what happens: it opens the
 * accessor, clears the SB link bits so the output link reports connected, makes one bit write fail
 * and one succeed, reads the bits back, then drops the output link. The connection status changes
 * arrive asynchronously, so the script waits for them with SpinUntil. The handlers are attached
 * before Open so that every status change and error or resume event reaches the console.
 */
using Garretor.Comms.Accessors;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;

using var loggerFactory = LoggerFactory.Create(builder => builder.AddConsole());
var board = new MemoryBoard();
// Both SB bits start set; clearing them after Open is what the tests show bringing the links up.
board.Set(AreaType.SB, 0x66, true);
board.Set(AreaType.SB, 0x67, true);
var recorder = new MemoryRecorder();
using var accessor = new MemoryAccessor(board, recorder, loggerFactory);
// The cast is needed because WriteBools is declared on the memory class, not on ISignalAccessor.
var signal = (MemorySignalAccessor)accessor.SignalAccessor;
var address = new CCLinkAddress(AreaType.B, 0x10);
accessor.Error += (sender, e) => Console.WriteLine($"Error: {e.Message}");
accessor.Resume += (sender, e) => Console.WriteLine("Resume");
accessor.InputConnectStatusChanged += (sender, e) => Console.WriteLine($"Input connected: {e.IsConnected}");
accessor.OutputConnectStatusChanged += (sender, e) => Console.WriteLine($"Output connected: {e.IsConnected}");

Console.WriteLine($"Open: {accessor.Open().Code}");
board.Set(AreaType.SB, 0x66, false);
board.Set(AreaType.SB, 0x67, false);
// The script waits at most 2 s and ignores the result, so it continues even if no connection is
// seen.
SpinWait.SpinUntil(() => accessor.IsOutputConnected, 2000);
// With ErrCode -1 the board skips its bit loop and returns a failing result; the next write, made
// with 0, succeeds and, per the tests, raises Resume.
board.ErrCode = -1;
Console.WriteLine($"Write: {signal.WriteBools(address, true, false).Code}, OpendSucceed: {accessor.OpendSucceed}");
board.ErrCode = 0;
Console.WriteLine($"Write: {signal.WriteBools(address, true, false).Code}, OpendSucceed: {accessor.OpendSucceed}");
// Reads B 0x10 and 0x11, which the successful write set to True and False.
Console.WriteLine($"Read: {string.Join(", ", signal.ReadBools(address, 2).Result)}");
board.Set(AreaType.SB, 0x67, true);
SpinWait.SpinUntil(() => !accessor.IsOutputConnected, 2000);
// Each queued object is cast to the bool[] record type, so a record of any other type would throw
// here.
foreach (AccessorRecord<CCLinkAddress, bool[]> record in recorder.Records)
{
    Console.WriteLine($"Record: {record.AccessorType} {record.Address} {string.Join(", ", record.Value)}");
}
