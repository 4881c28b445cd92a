// Does the engine's part: builds the scenes as the inspector would wire them and plays a frame per line of input.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Engine runs a scripted game loop from lines of text. Load builds the script list for a named
/// scene and calls Start on each script through SendMessage. Frame turns the words of a line into
/// input, advances time, applies gravity and contact events in Main, then calls Update on every
/// script. A scene change requested through Application.levelToLoad during a frame is applied only
/// after all Updates have run. Main starts at Title and prints the engine after each input line.
/// </summary>
public class Engine {

	public string scene;
	public List<MonoBehaviour> scripts = [];
	/// <summary>
	/// The same instance is kept across loads; it is both Score's and Die2's troll and the collider
	/// sent on "gap" and "pipe".
	/// </summary>
	public Collider player = new();
	/// <summary>
	/// This is given to the Tope scripts as tope and is the collider sent to every script on
	/// "tope".
	/// </summary>
	public Collider limit = new();
	public Jump jump;
	public Score score;
	public Die die;
	public Die2 die2;
	public GetRecord record;
	public Nube cloud;
	public ShineRotate shine;
	public SueloTex floor;

	public void Load (string name) {
		scene = name;
		// Only Main reassigns the typed fields, so after Title they still hold old objects;
		// ToString reads them only in Main.
		scripts.Clear();
		if(name == "Main"){
			jump = new Jump();
			score = new Score { troll = player, scoret = new GUIText(), scoret2 = new GUIText(), scoret3 = new GUIText(), scoret4 = new GUIText(), scoret5 = new GUIText() };
			die = new Die();
			die2 = new Die2 { troll = player };
			record = new GetRecord { scoregui = new GUIText() };
			cloud = new Nube();
			shine = new ShineRotate();
			floor = new SueloTex();
			// The last three scripts are reachable only through scripts and share die2's
			// transform.
			scripts.AddRange(new MonoBehaviour[] { jump, score, die, die2, record, cloud, shine, floor,
				new Tope { transform = die2.transform, tope = limit },
				new RandomStart { transform = die2.transform },
				new Tope2 { pos = die2.transform, tobj = score.transform, tope = limit } });
		} else {
			scripts.Add(new Touch());
		}
		// Start runs only after every script in the list has been built, in list order.
		foreach(var script in scripts){
			script.SendMessage("Start", null);
		}
	}

	// As in the engine: physics (gravity, the contacts named), then Update.
	public void Frame (string line) {
		var words = new List<string>(line.Split(' '));
		// Touches and keys are replaced every frame, so a press lasts exactly one frame.
		Input.touches = words.Contains("touch") ? [new UnityEngine.Touch { phase = TouchPhase.Began }] : [];
		Input.keysDown.Clear();
		if(words.Contains("space")){
			Input.keysDown.Add(KeyCode.Space);
		}
		Time.deltaTime = 0.02f;
		// Time is static and keeps adding up across loads, e.g. 50 frames add 1.0.
		Time.time += Time.deltaTime;
		if(scene == "Main"){
			// From rest, one frame makes vy -0.1962 before contacts and Update.
			jump.rigidbody.velocity.y -= 9.81f * Time.deltaTime;
			if(words.Contains("gap")){
				score.SendMessage("OnTriggerEnter", player);
			}
			if(words.Contains("pipe")){
				die2.SendMessage("OnTriggerEnter", player);
			}
			if(words.Contains("ground")){
				die.SendMessage("OnCollisionEnter", new Collision());
			}
			if(words.Contains("tope")){
				foreach(var script in scripts){
					script.SendMessage("OnTriggerEnter", limit);
				}
			}
		}
		foreach(var script in scripts){
			script.SendMessage("Update", null);
		}
		if(Application.levelToLoad != null){
			// Load runs before the request is cleared, so a request made in the new scene's Start
			// is dropped.
			Load(Application.levelToLoad);
			Application.levelToLoad = null;
		}
	}

	public override string ToString () {
		if(scene != "Main"){
			return scene;
		}
		Vector3 obstacle = die2.transform.localPosition, gap = score.transform.localPosition;
		// Invariant formatting keeps '.' as the decimal mark whatever the culture.
		return FormattableString.Invariant($"Main | score {Score.score} labels {score.scoret.text} {score.scoret2.text} {score.scoret3.text} {score.scoret4.text} {score.scoret5.text} | {record.scoregui.text} | vy {jump.rigidbody.velocity.y:0.###} tilt {jump.transform.rotation.eulerAngles.x:0.##} | obstacle {obstacle.x:0.##} {obstacle.y:0.##} gap {gap.x:0.##} {gap.y:0.##} | cloud {cloud.rigidbody.velocity.x:0.##} {cloud.rigidbody.velocity.y:0.##} shine {shine.transform.rotation.eulerAngles.z:0.##} floor {floor.renderer.material.mainTextureOffset.x:0.#####} {floor.renderer.material.mainTextureOffset.y}");
	}

	static void Main () {
		var engine = new Engine();
		engine.Load("Title");
		string line;
		// A null at end of input stops the loop, and an empty line is a frame with no events.
		while((line = Console.ReadLine()) != null){
			engine.Frame(line);
			Console.WriteLine(engine);
		}
	}
}
