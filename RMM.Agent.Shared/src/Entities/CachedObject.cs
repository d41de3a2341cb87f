using System;

namespace RMM.Agent.Shared.Entities;

/// <summary>
/// Class representing an object that is cached.
/// </summary>
/// <typeparam name="T">Cached object.</typeparam>
public class CachedObject<T>
{
    /// <summary>
    /// Initialize a new cached object with the specified data param.
    /// </summary>
    /// <param name="data">Object to cache.</param>
    public CachedObject(T data)
    {
        Data = data;
        // Local time, so a daylight-saving shift can make the age look an hour longer or shorter.
        CachedTimeStamp = DateTime.Now;
    }

    /// <summary>
    /// Initialize a new cached object that goes stale after <paramref name="lifeTime"/>.
    /// </summary>
    public CachedObject(T data, TimeSpan lifeTime) : this(data)
    {
        StaleAt = CachedTimeStamp + lifeTime;
    }

    /// <summary>
    /// Get the time after which the data is stale (DateTime.MaxValue when no life time was given).
    /// </summary>
    public DateTime StaleAt { get; } = DateTime.MaxValue;

    /// <summary>
    /// True while the data is not stale.
    /// </summary>
    public bool IsValid() => DateTime.Now < StaleAt;

    /// <summary>
    /// Get the time when the data was cached.
    /// </summary>
    public DateTime CachedTimeStamp { get; }

    /// <summary>
    /// Get the cached data.
    /// </summary>
    public T Data { get; }

    public T Object => Data;


    /// <summary>
    /// Method to evaluate if the given amount of minutes has passed since the data was cached and current date.
    /// </summary>
    /// <param name="minutes">The amount of minutes to evaluate.</param>
    /// <returns>True - if the given amount of minutes has passed True. False - if the given amount of minutes has not passed since the cache value was last updated.</returns>
    public bool IsOlderThan(int minutes) => (DateTime.Now - CachedTimeStamp).TotalMinutes >= minutes;
}
