// Plays the engine's part: builds the scene the editor would hold, runs the frames
// and sends what input and physics would.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public GameObject boat, bounds, fish;
    public Weapon weapon;
    public Collider fishCollider;
    public BlinkUI blink;
    public MaskableGraphic graphic;

    public Scene()
    {
        // Destroys whatever an earlier Scene left in the static scene list, so lookups by type or
        // tag see only this scene.
        PlayerLoop.Clear();
        // GM comes first: AddComponent runs Awake at once, which sets GM.Instance before anything
        // else is built.
        new GameObject("GM").AddComponent<GM>();
        boat = new GameObject("Boat") { tag = "Player" };
        boat.transform.position = new Vector3(0, 1, 0);
        // With the stub's Translate, a local move of (0,0,d) adds (d,0,0), so this forward is
        // world x.
        boat.transform.forward = new Vector3(1, 0, 0);
        boat.AddComponent<BoatController>();
        boat.AddComponent<BoatShaker>();
        weapon = boat.AddComponent<Weapon>();
        foreach (string type in new[] { "Deer", "Boar" })
        {
            GameObject prefab = new GameObject(type);
            prefab.AddComponent<Animation>();
            // Type is set after AddComponent has already run Awake; Resources.Add then takes the
            // prefab out of the scene, so it gets no Start or updates.
            prefab.AddComponent<AnimalController>().Type = type;
            Resources.Add(prefab);
        }
        AnimalsSpawner spawner = new GameObject("Spawner").AddComponent<AnimalsSpawner>();
        spawner.transform.position = new Vector3(90, 0, 10);
        // Set after Awake but before the first Frame calls Start.
        spawner._names = new[] { "Deer", "Boar" };
        bounds = new GameObject("Bounds");
        bounds.AddComponent<BoundsController>();
        fish = new GameObject("Fish");
        fish.AddComponent<FishController>();
        fishCollider = new GameObject("FishCollider") { tag = "Fish" }.AddComponent<Collider>();
        // The parent link lets GetComponentInParent on the collider reach the FishController on
        // fish.
        fishCollider.transform.parent = fish.transform;
        graphic = new GameObject("Hint").AddComponent<MaskableGraphic>();
        blink = graphic.gameObject.AddComponent<BlinkUI>();
        // If the field name doesn't match, GetField gives null and SetValue throws.
        typeof(BlinkUI).GetField("blinkingUiComponents", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(blink, new[] { graphic });
    }

    static void Main()
    {
        Scene scene = new Scene();
        GM gm = GM.Instance;
        BoatController.nextZpos = 3;
        scene.blink.IsBlinking = true;
        for (int frame = 1; frame <= 800; frame++)
        {
            PlayerLoop.Frame();
            // FindObjectOfType gives null when no animal exists, and Shoot treats that as a miss.
            if (frame == 200) scene.weapon.Shoot(Object.FindObjectOfType<AnimalController>());
            if (frame == 300) scene.bounds.SendMessage("OnTriggerEnter", scene.fishCollider);
            Vector3 p = scene.boat.transform.position;
            if (frame % 100 == 0) System.Console.WriteLine($"frame {frame}: boat at {p.x:0.0} {p.y:0.00} {p.z:0.00}, living animals {gm.animalCounter}, money {gm.tempMoney}");
        }
        foreach (var kill in gm.killedAnimals) System.Console.WriteLine($"killed {kill.Key}: {kill.Value}");
        System.Console.WriteLine($"fish height {scene.fish.transform.position.y}, hint shows: {scene.graphic.enabled}");
    }
}
