/*
 * Round-trips a spawn message and a scene message through one writer and reader, checking each
 * comes back equal.
 */
using System;
using Mirror;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NetworkMessagesTests
{
    [Fact]
    public void MessagesWrittenAndReadBackAreEqual()
    {
        GeneratedNetworkCode.InitReadWriters();
        var spawn = new SpawnMessage { netId = 7, isOwner = true, sceneId = 9, assetId = Guid.NewGuid(), position = new Vector3(1, 2, 3), rotation = new Quaternion(0, 0, 0.6f, 0.8f), scale = new Vector3(1, 1, 1), payload = new ArraySegment<byte>(new byte[] { 4, 5 }) };
        var scene = new SceneMessage { sceneName = "Monster Inside", sceneOperation = SceneOperation.LoadAdditive, customHandling = true };
        var writer = new NetworkWriter();
        Writer<SpawnMessage>.write(writer, spawn);
        Writer<SceneMessage>.write(writer, scene);

        // Both messages share one buffer, so they must be read in the order written.
        var reader = new NetworkReader(writer.ToArray());
        var spawnBack = Reader<SpawnMessage>.read(reader);
        Assert.Equal(spawn.payload.ToArray(), spawnBack.payload.ToArray());
        // The payload was compared by content above, and swapping the original segment back in
        // stops equality failing on ArraySegment's array-reference comparison.
        Assert.Equal(spawn, spawnBack with { payload = spawn.payload });
        Assert.Equal(scene, Reader<SceneMessage>.read(reader));
    }
}
