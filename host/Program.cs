// The host's part: what Unity did for the game. It calls the start once, then runs one frame a
// step with the keys given, and shows the last frame: its strings on standard output and, with
// --png, its pixels as a PNG file.
//
//   dotnet run --project host -- [--keys "STEPS"] [--text "S"] [--save DIR] [--png FILE] [--debug]
//
// STEPS are space-separated: a key name (UP DOWN LEFT RIGHT A B, or another key constant's name)
// held for one frame, or a number N for N frames with no key.
using System;
using System.IO;
using BigGustave;
using kairo.unity.ui;

string keys = "", png = null;
for (int i = 0; i < args.Length; i++) {
	string a = args[i];
	string v = i + 1 < args.Length ? args[i + 1] : null;
	switch (a) {
		case "--keys": keys = v; i++; break;
		case "--text": kfw.panel.MainPanel.hostText_ = v; i++; break;
		case "--save": kairo.unity.util.Property.saveDir_ = v; i++; break;
		case "--png": png = v; i++; break;
		case "--debug": kairo.common.cfg.Config.DEBUG_CMD = true; break;
		default: Console.Error.WriteLine("unknown argument: " + a); return 2;
	}
}

var app = new main.AppMain();
app.Start();
foreach (string step in keys.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
	if (int.TryParse(step, out int frames)) {
		for (int f = 0; f < frames; f++) app.Update(0);
	} else {
		int key = Canvas.KeyOf(step);
		if (key == 0) { Console.Error.WriteLine("unknown key: " + step); return 2; }
		app.Update(key);
	}
}
app.Update(0);

Graphics g = app.graphics_;
foreach (string s in g.texts_) Console.WriteLine(s);
if (png != null) {
	var builder = PngBuilder.Create(g.GetWidth(), g.GetHeight(), false);
	int[] px = g.GetPixels();
	for (int y = 0; y < g.GetHeight(); y++)
		for (int x = 0; x < g.GetWidth(); x++) {
			int c = px[y * g.GetWidth() + x];
			builder.SetPixel((byte)(c >> 16), (byte)(c >> 8), (byte)c, x, y);
		}
	using var file = File.Create(png);
	builder.Save(file);
}
return 0;
