/*
 * xUnit tests that run the accessors over the in-memory board, recorder and fake loggers. They
 * cover address equality and formatting, the logging done by the result helper, a signal
 * accessor's sequence of failure, resume and recording, and the full accessor's open, link-bit
 * monitoring and error tracking. Status changes arrive asynchronously, so the last test polls with
 * SpinUntil for up to 5 s at each step.
 */
using Garretor.Comms.Accessors;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Logging.Testing;
using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace Garretor.Comms.Tests;

public class AccessorTests
{
    [Fact]
    public void CCLinkAddressIsAKeyOfAreaAndNumber()
    {
        // The key is the area and the number together: the same number in area B is a different
        // key.
        var set = new HashSet<CCLinkAddress> { new CCLinkAddress(AreaType.SB, 0x66) };

        Assert.Contains(new CCLinkAddress(AreaType.SB, 0x66), set);
        Assert.DoesNotContain(new CCLinkAddress(AreaType.B, 0x66), set);
        // The asserted text form is the type name, the area, a slash and the number in
        // hexadecimal.
        Assert.Equal("CCLinkAddress:SB/0x66", new CCLinkAddress(AreaType.SB, 0x66).ToString());
    }

    [Fact]
    public void ExecuteResultHelperWarnsOnNonZero()
    {
        var logger = new FakeLogger();

        // Code 0 maps to Successded, passes 42 through as Result and logs nothing.
        var result = ExecuteResultHelper.HandleResult(0, logger, 42);
        Assert.Equal((ExecuteCode.Successded, 42, 0), (result.Code, result.Result, logger.Collector.Count));

        // A nonzero code gives Failure and exactly one warning whose message contains the code.
        Assert.Equal(ExecuteCode.Failure, ExecuteResultHelper.HandleResult(-28158, logger).Code);
        Assert.Equal((1, LogLevel.Warning), (logger.Collector.Count, logger.LatestRecord.Level));
        Assert.Contains("-28158", logger.LatestRecord.Message);
    }

    [Fact]
    public void ClassificationAccessorFailsThenResumesAndRecords()
    {
        // With ErrCode -1 the board skips its bit loop, so every access fails from the start.
        var board = new MemoryBoard { ErrCode = -1 };
        var recorder = new MemoryRecorder();
        var logger = new FakeLogger<ClassificationAccessor<bool, MemoryBoard, MemoryResult>>();
        var accessor = new MemorySignalAccessor(board, recorder, logger);
        var address = new CCLinkAddress(AreaType.B, 0x10);
        int errors = 0, resumes = 0;
        accessor.Error += (sender, e) => errors++;
        accessor.Resume += (sender, e) => resumes++;

        Assert.Equal(ExecuteCode.Failure, accessor.WriteBools(address, true, false).Code);
        // A failed write logs once, raises Error once and records nothing.
        Assert.Equal((1, 1, 0), (logger.Collector.Count, errors, recorder.Records.Count));

        board.ErrCode = 0;
        // The first success after the failure raises Resume once and records exactly one write of
        // true, false.
        Assert.Equal(ExecuteCode.Successded, accessor.WriteBools(address, true, false).Code);
        Assert.Equal(1, resumes);
        var record = Assert.IsType<AccessorRecord<CCLinkAddress, bool[]>>(Assert.Single(recorder.Records));
        Assert.Equal((AccessorType.Write, address), (record.AccessorType, record.Address));
        Assert.Equal(new[] { true, false }, record.Value);
        // The read returns the two bits the write stored at B 0x10 and 0x11.
        Assert.Equal(new[] { true, false }, accessor.ReadBools(address, 2).Result);

        Assert.Throws<ArgumentNullException>(() => new MemorySignalAccessor(null, recorder, logger));
    }

    [Fact]
    public void CCLinkAccessorOpensMonitorsLinkBitsAndTracksErrors()
    {
        // The board starts in a failing state, so the first Open reports Failure and OpendSucceed
        // stays false.
        var board = new MemoryBoard { ErrCode = -1 };
        board.Set(AreaType.SB, 0x66, true);
        board.Set(AreaType.SB, 0x67, true);
        using var accessor = new MemoryAccessor(board, new MemoryRecorder(), NullLoggerFactory.Instance);
        bool? input = null, output = null;
        int errors = 0, resumes = 0;
        accessor.InputConnectStatusChanged += (sender, e) => input = e.IsConnected;
        accessor.OutputConnectStatusChanged += (sender, e) => output = e.IsConnected;
        accessor.Error += (sender, e) => errors++;
        accessor.Resume += (sender, e) => resumes++;
        Assert.Equal(ExecuteCode.Failure, accessor.Open().Code);
        Assert.False(accessor.OpendSucceed);
        board.ErrCode = 0;
        Assert.Equal(ExecuteCode.Successded, accessor.Open().Code);

        // Clearing both SB bits has to raise both connect events with true within 5 s; setting
        // 0x67 again has to report the output as disconnected.
        board.Set(AreaType.SB, 0x66, false);
        board.Set(AreaType.SB, 0x67, false);
        Assert.True(SpinWait.SpinUntil(() => input == true && output == true, 5000));
        Assert.True(accessor.IsInputConnected && accessor.IsOutputConnected);
        board.Set(AreaType.SB, 0x67, true);
        Assert.True(SpinWait.SpinUntil(() => output == false, 5000));

        // Errors have to appear with no call made from the test, and OpendSucceed then turns
        // false.
        board.ErrCode = -1;
        Assert.True(SpinWait.SpinUntil(() => errors > 0, 5000));
        Assert.False(accessor.OpendSucceed);
        // Clearing the error and making one successful write raises Resume exactly once and
        // restores OpendSucceed to true.
        board.ErrCode = 0;
        ((MemorySignalAccessor)accessor.SignalAccessor).WriteBools(new CCLinkAddress(AreaType.B, 0), true);
        Assert.Equal((1, true), (resumes, accessor.OpendSucceed));
    }
}
