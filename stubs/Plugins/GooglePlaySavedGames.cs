// Stand-in for Stan's Assets Android Native Google Play saved games (GooglePlaySavedGamesManager): not the vendor's code.
// Snapshots are kept in memory only (a static store for the life of the process); nothing is written to disk.
// Loading a name never saved answers success with an empty snapshot (stringData ""), which CloudSave reads as "no save yet".
using System;
using System.Collections.Generic;
using UnityEngine;

public class GP_SnapshotMeta
{
	public string Title { get; set; }
	public string Description { get; set; }
	public string CoverImageUrl { get; set; }
	public long LastModifiedTimestamp { get; set; }   // milliseconds since 1970-01-01 UTC
}

public class GP_Snapshot
{
	public GP_SnapshotMeta meta { get; set; }
	public string stringData { get; set; }
}

public class GP_SpanshotLoadResult
{
	public bool IsSucceeded { get; }
	public string Message { get; }
	public GP_Snapshot Snapshot { get; }

	public GP_SpanshotLoadResult(bool succeeded, string message, GP_Snapshot snapshot) { IsSucceeded = succeeded; Message = message; Snapshot = snapshot; }
}

public class GooglePlaySavedGamesManager
{
	public static event Action<GP_SpanshotLoadResult> ActionGameSaveLoaded;
	public static event Action<GP_SpanshotLoadResult> ActionGameSaveResult;

	static readonly Dictionary<string, GP_Snapshot> snapshots = new Dictionary<string, GP_Snapshot>();

	public void LoadSpanshotByName(string name)
	{
		if (!snapshots.TryGetValue(name, out GP_Snapshot snap))
			snap = new GP_Snapshot { meta = new GP_SnapshotMeta { Title = name, Description = string.Empty, CoverImageUrl = string.Empty }, stringData = string.Empty };
		ActionGameSaveLoaded?.Invoke(new GP_SpanshotLoadResult(true, "Snapshot loaded: " + name, snap));
	}

	public void CreateNewSnapshot(string name, string description, Texture2D image, string data, long playedTime)
	{
		var snap = new GP_Snapshot
		{
			meta = new GP_SnapshotMeta
			{
				Title = name,
				Description = description,
				CoverImageUrl = string.Empty,
				LastModifiedTimestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
			},
			stringData = data ?? string.Empty
		};
		snapshots[name] = snap;
		ActionGameSaveResult?.Invoke(new GP_SpanshotLoadResult(true, "Snapshot saved: " + name, snap));
	}
}
