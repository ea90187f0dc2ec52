// Stand-in for Stan's Assets iOS Native iCloud / Game Center saved games (ISN_GameSaves, iCloudManager): not the vendor's code.
// Only needed so the iOS paths of CloudSave compile (the game ships for Android); saves live in memory only.
using System;
using System.Collections.Generic;

public class ISN_Result
{
	public bool IsSucceeded => Error == null;
	public SA_Error Error { get; }
	public ISN_Result(SA_Error error = null) { Error = error; }
}

public class GK_SavedGame
{
	public event Action<GK_SaveDataLoaded> ActionDataLoaded;

	public string Name { get; }
	public DateTime ModificationDate { get; }
	public byte[] Data { get; }

	public GK_SavedGame(string name, byte[] data, DateTime modified) { Name = name; Data = data; ModificationDate = modified; }

	/// <summary>
	/// Raises the loaded event at once with the bytes given to the constructor and never an error,
	/// unlike GameKit, which loads saved game data from iCloud asynchronously.
	/// </summary>
	public void LoadData() { ActionDataLoaded?.Invoke(new GK_SaveDataLoaded(this)); }
}

public class GK_SaveDataLoaded : ISN_Result
{
	public GK_SavedGame SavedGame { get; }
	public GK_SaveDataLoaded(GK_SavedGame game, SA_Error error = null) : base(error) { SavedGame = game; }
}

public class GK_SaveResult : ISN_Result
{
	public GK_SavedGame SavedGame { get; }
	public GK_SaveResult(GK_SavedGame game, SA_Error error = null) : base(error) { SavedGame = game; }
}

public class GK_FetchResult : ISN_Result
{
	public List<GK_SavedGame> SavedGames { get; }
	public GK_FetchResult(List<GK_SavedGame> games, SA_Error error = null) : base(error) { SavedGames = games; }
}

public class ISN_GameSaves
{
	public static event Action<GK_FetchResult> ActionSavesFetched;
	public static event Action<GK_SaveResult> ActionGameSaved;

	static readonly List<GK_SavedGame> saves = new List<GK_SavedGame>();

	public void FetchSavedGames() { ActionSavesFetched?.Invoke(new GK_FetchResult(new List<GK_SavedGame>(saves))); }

	public void SaveGame(byte[] data, string name)
	{
		var game = new GK_SavedGame(name, data, DateTime.Now);
		saves.RemoveAll(s => s.Name == name);
		saves.Insert(0, game);
		ActionGameSaved?.Invoke(new GK_SaveResult(game));
	}
}

public class iCloudManager
{
	public static event Action<ISN_Result> OnCloudInitAction;
}
