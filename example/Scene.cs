using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part: holds what the level would hold, wired as the editor would wire it, and
/// plays its frames.
/// </summary>
public class Scene
{
    public const int FramesPerSecond = 8;
    // Rendering runs faster than the physics step: a step comes only in every second frame.
    public const int FramesPerPhysicsStep = 2;

    // The tag of each word's collider, unless the word ends in ":TAG".
    static readonly Dictionary<string, string> DefaultTags = new Dictionary<string, string>
    {
        ["leftok"] = "Track", ["rightok"] = "Track", ["leftpanic"] = "Track", ["rightpanic"] = "Track",
        ["hit"] = "Untagged", ["finish"] = "Player",
    };

    readonly GameObject faceManager = new GameObject("faceManager");
    public readonly FaceController faceController;
    public readonly PlayerControlScript playerControl;
    readonly List<GameObject> faces = new List<GameObject>();
    readonly LeftOKScript leftOK;
    readonly RightOKScript rightOK;
    readonly LeftPanicScript leftPanic;
    readonly RightPanicScript rightPanic;
    readonly FinishLineScript finishLine;

    public Scene()
    {
        // A level that is set up has no load pending.
        Application.requestedLevel = null;
        faceController = faceManager.AddComponent<FaceController>();
        playerControl = faceManager.AddComponent<PlayerControlScript>();
        faceController.okFace = Face("okFace");
        faceController.painFace = Face("painFace");
        faceController.leftOKFace = Face("leftOKFace");
        faceController.rightOKFace = Face("rightOKFace");
        faceController.leftPanicFace = Face("leftPanicFace");
        faceController.rightPanicFace = Face("rightPanicFace");
        faceController.panicFace = Face("panicFace");
        faceController.finishFace = Face("finishFace");
        faceController.okFace.SetActive(true);

        leftOK = new GameObject("leftOKSensor").AddComponent<LeftOKScript>();
        leftOK.faceManager = faceManager;
        rightOK = new GameObject("rightOKSensor").AddComponent<RightOKScript>();
        rightOK.faceManager = faceManager;
        leftPanic = new GameObject("leftPanicSensor").AddComponent<LeftPanicScript>();
        leftPanic.faceManager = faceManager;
        rightPanic = new GameObject("rightPanicSensor").AddComponent<RightPanicScript>();
        rightPanic.faceManager = faceManager;
        finishLine = new GameObject("finishLine").AddComponent<FinishLineScript>();
        finishLine.faceManager = faceManager;

        faceController.Start();
        leftOK.Start();
        rightOK.Start();
        leftPanic.Start();
        rightPanic.Start();
        finishLine.Start();
    }

    GameObject Face(string name)
    {
        var face = new GameObject(name);
        face.SetActive(false);
        faces.Add(face);
        return face;
    }

    /// <summary>
    /// Plays one second, in frames of 1/FramesPerSecond s, with these words touching: a sensor word's
    /// collider stays in its trigger in every physics step, "hit" and "finish" enter theirs in the
    /// first one. Sensors get FixedUpdate before each step, as the engine calls it.
    /// An unknown word is named on standard error and skipped. Stops after a frame that asks for a
    /// level to load.
    /// </summary>
    public void PlaySecond(params string[] words)
    {
        var contacts = new List<(string word, Collider other)>();
        foreach (var word in words)
        {
            var parts = word.Split(':', 2);
            if (!DefaultTags.TryGetValue(parts[0], out var tag))
            {
                Console.Error.WriteLine($"unknown word: {word}");
                continue;
            }
            var other = new GameObject(word) { tag = parts.Length > 1 ? parts[1] : tag }.AddComponent<Collider>();
            contacts.Add((parts[0], other));
        }

        Time.deltaTime = 1f / FramesPerSecond;
        for (int frame = 0; frame < FramesPerSecond && Application.requestedLevel == null; frame++)
        {
            if (frame % FramesPerPhysicsStep == 0)
            {
                leftOK.FixedUpdate();
                rightOK.FixedUpdate();
                leftPanic.FixedUpdate();
                rightPanic.FixedUpdate();
                foreach (var (word, other) in contacts)
                {
                    switch (word)
                    {
                        case "leftok": leftOK.OnTriggerStay(other); break;
                        case "rightok": rightOK.OnTriggerStay(other); break;
                        case "leftpanic": leftPanic.OnTriggerStay(other); break;
                        case "rightpanic": rightPanic.OnTriggerStay(other); break;
                        case "hit" when frame == 0: faceController.OnTriggerEnter(other); break;
                        case "finish" when frame == 0: finishLine.OnTriggerEnter(other); break;
                    }
                }
            }
            leftOK.Update();
            rightOK.Update();
            leftPanic.Update();
            rightPanic.Update();
            faceController.Update();
            finishLine.Update();
        }
    }

    // The names of the face objects showing, separated by spaces.
    public string ShowingFaces()
    {
        return string.Join(" ", faces.Where(face => face.activeSelf).Select(face => face.name));
    }
}
