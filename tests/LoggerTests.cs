/*
 * Each test redirects Console.Out and Console.Error into string writers, calls Logger, then
 * matches the captured text with regular expressions. Info messages reach Out, while warnings and
 * errors reach Error with their prefix. Logger's settings are static, so Dispose resets them after
 * each test.
 */
using System;
using System.IO;
using LogSystem;
using Xunit;

public class LoggerTests : IDisposable
{
    readonly StringWriter info = new StringWriter(), errors = new StringWriter();
    readonly TextWriter oldOut = Console.Out, oldError = Console.Error;

    public LoggerTests(){
        Console.SetOut(info);
        Console.SetError(errors);
    }

    public void Dispose(){
        Console.SetOut(oldOut);
        Console.SetError(oldError);
        // Without this reset, a test that changes a setting would alter the output of later tests.
        Logger.EnableLog = true;
        Logger.UseFullTimeFormat = false;
        Logger.LogLv = LogLevel.Info;
    }

    [Fact]
    public void LogsInfoWithTimeAndCaller(){
        Logger.Log("hello");
        // The expected line is a bracketed HH:mm:ss.fff time, the message, " @ ", the calling
        // class and method, and a line number between 第 and 行.
        Assert.Matches(@"^\[\d\d:\d\d:\d\d\.\d{3}\] hello @ LoggerTests\.LogsInfoWithTimeAndCaller\(\):第\d+行\n", info.ToString());
        Assert.Empty(errors.ToString());
    }

    [Fact]
    public void LogsWarning(){
        Logger.LogWarning("careful");
        Assert.StartsWith("Warning: [", errors.ToString());
    }

    [Fact]
    public void LogsError(){
        Logger.LogError("broken");
        Logger.LogError(null);
        // A null message prints as empty text, leaving two spaces before the @.
        Assert.Matches(@"^Error: \[.*\] broken @ .*\n+Error: \[.*\]  @ LoggerTests\.LogsError\(\)", errors.ToString());
    }

    [Fact]
    public void HoldsBackByLevelAndMasterSwitch(){
        Logger.LogLv = LogLevel.Warning;
        Logger.Log("i1");
        Logger.LogWarning("w1");
        Logger.LogError("e1");
        Logger.LogLv = LogLevel.Error;
        Logger.LogWarning("w2");
        Logger.LogError("e2");
        Logger.EnableLog = false;
        Logger.Log("i3");
        Logger.LogWarning("w3");
        Logger.LogError("e3");
        Assert.Empty(info.ToString());
        // At Warning, i1 is dropped and w1 and e1 kept. At Error, w2 is dropped and e2 kept.
        // EnableLog false drops all three.
        Assert.Matches(@"^Warning: \[.*\] w1 @ .*\n+Error: \[.*\] e1 @ .*\n+Error: \[.*\] e2 @ .*\n+$", errors.ToString());
    }

    [Fact]
    public void StampsFullDateTime(){
        Logger.UseFullTimeFormat = true;
        Logger.Log("hello");
        Assert.Matches(@"^\[\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}\] hello @ ", info.ToString());
    }

    [Fact]
    public void LogsWithContextWithoutCaller(){
        Logger.Log("hello ", new UnityEngine.Object(), false);
        // With a context and false, the output is the message followed by a bare time, with no
        // brackets or caller.
        Assert.Matches(@"^hello \d\d:\d\d:\d\d\.\d{3}\n$", info.ToString());
    }

    [Fact]
    public void DirectCallWithContextNamesCaller(){
        Logger.LogError("broken", new UnityEngine.Object(), true);
        Assert.Matches(@"^Error: \[.*\] broken @ LoggerTests\.DirectCallWithContextNamesCaller\(\):第\d+行\n", errors.ToString());
    }
}
