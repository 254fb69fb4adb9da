/*
 * Calls each Logger level, switches on full timestamps, logs with a context object with and
 * without the caller, then holds output back.
 */
using LogSystem;

// Plays the game script's part.
class Program
{
    static void Main(){
        Logger.Log("Game started");
        Logger.LogWarning("Low health");
        Logger.LogError("Save failed");
        Logger.UseFullTimeFormat = true;
        var player = new UnityEngine.Object();
        Logger.Log("Player spawned at ", player, false);
        Logger.LogError("Player lost", player, true);
        // Warning drops plain Log calls; EnableLog false silences every level.
        Logger.LogLv = LogLevel.Warning;
        Logger.Log("held back by LogLv");
        Logger.EnableLog = false;
        Logger.LogError("held back by EnableLog");
    }
}
