/*
 * Builds a small scene of cube renderers under a World root, then stands in for the frame loop. It
 * calls Awake and Start on every registered behaviour. For each of three frames it advances time,
 * runs MasterUpdate and then LateUpdate on every behaviour, re-sorts the renderers and prints each
 * one's name, queue and world position. Mover shifts its object one unit along x per Update and
 * logs two coroutine steps.
 */
using System;
using System.Collections;
using V;

/// <summary>
/// Plays the native engine host's part, which is not part of this project: it fills the shader and
/// mesh registries with handles, builds a scene, starts the behaviours, runs three frames and
/// prints what a renderer would draw, in order.
/// </summary>
public class Mover : MonoBehaviour {
    public Mover(GameObject g) : base(g) {
    }

    public override void Start() {
        StartCoroutine(Report());
    }

    /// <summary>
    /// Runs through MasterUpdate. World stays at the origin, so the player prints at (1,1,0),
    /// (2,1,0) and then (3,1,0).
    /// </summary>
    public override void Update() {
        transform.localPosition = transform.localPosition + Vector3.right;
    }

    private IEnumerator Report() {
        for (var step = 1; step <= 2; ++step) {
            Debug.Log("  " + name + " coroutine step " + step);
            // Yielding null waits for the next MasterUpdate, so step 1 logs in frame 1 and step 2
            // in frame 2.
            yield return null;
        }
    }
}

public static class Program {
    public static void Main() {
        Shader.shaders["Standard"] = new Shader(new IntPtr(1), new IntPtr(2), new IntPtr(3), new IntPtr(4));
        Mesh.meshes["Cube"] = new Mesh(new IntPtr(5), new IntPtr(6), 36);
        var opaque = new Material(Shader.Find("Standard"));
        opaque.renderQueue = 2000;
        var glass = new Material(Shader.Find("Standard"));
        glass.renderQueue = 3000;

        var world = new GameObject("World");
        var window = Add("Window", glass, new Vector3(0, 0, 5));
        var ground = Add("Ground", opaque, Vector3.zero);
        var player = Add("Player", opaque, new Vector3(0, 1, 0));
        new Mover(player);
        // Passing false keeps the visor's values as local ones, so under the player at (0,1,0) it
        // starts at (0,2,0) in world space.
        Add("Visor", glass, new Vector3(0, 1, 0)).transform.SetParent(player.transform, false);
        foreach (var gameObject in new[] { window, ground, player }) {
            gameObject.transform.SetParent(world.transform);
        }
        // The copy keeps the player's world pose under World until its position is set below.
        var copy = V.Object.Instantiate(player, world);
        copy.name = "Player copy";
        copy.transform.position = new Vector3(0, 1, -5);
        var originals = player.GetComponentsInChildren<MeshRenderer>(true);
        var copies = copy.GetComponentsInChildren<MeshRenderer>(true);
        // Index i pairs matching renderers because both arrays come from the same depth-first,
        // child-ordered walk. Both walks include inactive objects, so neither side skips any.
        for (var i = 0; i < copies.Length; ++i) {
            copies[i].sharedMaterial = originals[i].sharedMaterial;
        }

        OnKey onKey = (message, wParam, lParam) => Console.WriteLine("key " + message + " " + (KeyCode)wParam);
        bool shift;
        // '-' maps to KeyCode.Minus without shift, so this prints the message name followed by
        // Minus.
        onKey(WindowsMessage.WM_KEYDOWN, (int)Util.CharToKeyCode('-', out shift), 0);

        foreach (var behaviour in VEngineCommon.behaviors) {
            behaviour.Awake();
            behaviour.Start();
        }
        Time.Start();
        for (var frame = 1; frame <= 3; ++frame) {
            Time.Update();
            Console.WriteLine("frame " + Time.frameCount);
            foreach (var behaviour in VEngineCommon.behaviors) {
                behaviour.MasterUpdate();
            }
            foreach (var behaviour in VEngineCommon.behaviors) {
                behaviour.LateUpdate();
            }
            // Lower queues sort first, so the 2000-queue opaque cubes print before the 3000-queue
            // glass ones.
            Renderer.UpdateSort();
            foreach (var renderer in VEngineCommon.renderers) {
                Console.WriteLine("  draw " + renderer.name + " queue " + renderer.sharedMaterial.renderQueue + " at " + renderer.transform.position);
            }
        }
    }

    private static GameObject Add(string name, Material material, Vector3 position) {
        var gameObject = new GameObject(name);
        gameObject.transform.position = position;
        // Constructing the renderer registers it in the global renderer list that the draw loop
        // prints.
        var renderer = new MeshRenderer(gameObject);
        renderer.mesh = Mesh.meshes["Cube"];
        renderer.sharedMaterial = material;
        return gameObject;
    }
}
