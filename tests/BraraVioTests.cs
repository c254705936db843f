/*
 * Tests BraraVio against the stub sound device. One test starts the stub game process, then checks
 * the volume printed by each PlaySound call and that bad files and calls after Destroy return
 * false. The other test expects nothing to play without the game.
 */
using System;
using System.Diagnostics;
using System.IO;
using ObleZa.SilentHunter5;
using Xunit;

public class BraraVioTests
{
    string wav = Path.GetTempFileName();
    string text = Path.GetTempFileName();

    public BraraVioTests()
    {
        // Writes only the RIFF and WAVE markers the stub Buffer checks, which is its twelve-byte
        // minimum.
        File.WriteAllText(wav, "RIFF\0\0\0\0WAVE");
        File.WriteAllText(text, "not a wave file");
    }

    [Fact]
    public void PlaysIntoTheRunningGame()
    {
        Process game = Process.Start(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/sh5"));
        StringWriter output = new StringWriter();
        // The stub's Play writes to standard output, so capturing it shows each call's volume.
        Console.SetOut(output);
        try
        {
            BraraVio vio = new BraraVio();
            Assert.True(vio.PlaySound(wav, 0.5f));
            Assert.True(vio.PlaySound(wav, 3f));
            Assert.True(vio.PlaySound(wav, -1f));
            Assert.True(vio.PlaySound(wav));
            string at = "Playing " + wav + " at volume ";
            // Expects 0.5 to give -5000, 3 and -1 to land on 0 and -10000, and no volume to give
            // 0.
            Assert.Equal(at + "-5000\n" + at + "0\n" + at + "-10000\n" + at + "0\n", output.ToString());
            Assert.False(vio.PlaySound(wav + ".missing", 1f));
            Assert.False(vio.PlaySound(text));
            vio.Destroy();
            // A second Destroy must not throw.
            vio.Destroy();
            Assert.False(vio.PlaySound(wav));
        }
        finally
        {
            game.Kill();
            game.WaitForExit();
        }
    }

    [Fact]
    public void PlaysNothingWithoutTheGame()
    {
        BraraVio vio = new BraraVio();
        Assert.False(vio.PlaySound(wav, 1f));
        Assert.False(vio.PlaySound(wav));
    }
}
