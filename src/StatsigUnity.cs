/*
 * Turns JSON objects into read-only result types and holds a user's data for sending.
 * ResponseEnvelope.Parse and RequestContext.Build copy fixed keys from a JObject into properties
 * that outside code can only read, and GetValue converts single Metadata entries on demand.
 * UserProfile keeps string fields plus lazily created dictionaries, which BuildPayload flattens
 * and Clone copies.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;

public class ResponseEnvelope
{
	private static ResponseEnvelope defaultInstance;

	internal string Label { private get; set; }

	public Dictionary<string, JToken> Metadata { get; internal set; }

	public string Summary { get; internal set; }

	public List<Dictionary<string, string>> Records { get; internal set; }

	public List<string> Names { get; internal set; }

	public bool IsActive { get; internal set; }

	public bool IsLoaded { get; internal set; }

	/// <summary>
	/// This returns one empty envelope, made on first use, the same one at every call.
	/// </summary>
	public static ResponseEnvelope Default
	{
		get
		{
			return defaultInstance ?? (defaultInstance = new ResponseEnvelope());
		}
	}

	/// <summary>
	/// Returns defaultValue when Metadata is null or lacks the key, else converts the token; with
	/// Metadata {"limit": 5}, GetValue&lt;int&gt;("limit", 1) gives 5, GetValue&lt;int&gt;("other",
	/// 1) gives 1, and omitting the default gives 0.
	/// </summary>
	public T GetValue<T>(string key, [Optional] T defaultValue)
	{
		return Metadata != null && Metadata.TryGetValue(key, out JToken token) ? token.ToObject<T>() : defaultValue;
	}

	/// <summary>
	/// This reads the envelope's values from the keys of the same names, and returns null for null json.
	/// </summary>
	internal static ResponseEnvelope Parse(string name, JObject json)
	{
		if (json == null)
		{
			return null;
		}
		// A missing key leaves the collections and Summary null and the two flags false, as
		// Value<T> on an absent token returns default.
		return new ResponseEnvelope
		{
			Label = name,
			Metadata = json["Metadata"]?.ToObject<Dictionary<string, JToken>>(),
			Summary = json.Value<string>("Summary"),
			Records = json["Records"]?.ToObject<List<Dictionary<string, string>>>(),
			Names = json["Names"]?.ToObject<List<string>>(),
			IsActive = json.Value<bool>("IsActive"),
			IsLoaded = json.Value<bool>("IsLoaded")
		};
	}
}

public static class ServiceDefaults
{
	internal static string DefaultHost;

	internal static string DefaultPath;
}

public class RequestContext
{
	public bool IsSuccess { get; }

	public string Caption { get; }

	public List<Dictionary<string, string>> Items { get; }

	/// <summary>
	/// Private, so Build is the only way to make one; the caption comes from the caller, not the
	/// json.
	/// </summary>
	private RequestContext(bool isSuccess, string caption, List<Dictionary<string, string>> items)
	{
		IsSuccess = isSuccess;
		Caption = caption;
		Items = items;
	}

	/// <summary>
	/// This reads IsSuccess and Items from the json's keys; null json gives null, so check for null
	/// first.
	/// </summary>
	internal static RequestContext Build(string caption, JObject json)
	{
		// A missing IsSuccess key reads as false and a missing Items key leaves Items null.
		return json == null ? null : new RequestContext(json.Value<bool>("IsSuccess"), caption, json["Items"]?.ToObject<List<Dictionary<string, string>>>());
	}
}

internal static class ClientSettings
{
	public static string ClientName;

	public static int MaxRetries;

	public static int TimeoutSeconds;

	public static int PageSize;

	public static int BatchSize;

	public static int RetryDelay;

	public static string LogPrefix;

	public static string DefaultLocale;

	public static string FallbackLocale;
}

public class UserProfile
{
	/// <summary>
	/// These dictionaries stay null until assigned; SetAttribute and AddHeader create theirs on
	/// first write.
	/// </summary>
	internal Dictionary<string, string> Headers;

	internal Dictionary<string, object> Attributes;

	internal Dictionary<string, object> Settings;

	internal Dictionary<string, string> Preferences;

	internal Dictionary<string, string> Tags;

	private string userName;
	private string password;
	private string email;
	private string address;
	private string phoneNumber;
	private string city;
	private string country;

	public string UserName
	{
		get
		{
			return userName;
		}
		set
		{
			userName = value;
		}
	}

	public string Password
	{
		get
		{
			return password;
		}
		set
		{
			password = value;
		}
	}

	public string Email
	{
		get
		{
			return email;
		}
		set
		{
			email = value;
		}
	}

	public string Address
	{
		get
		{
			return address;
		}
		set
		{
			address = value;
		}
	}

	public string PhoneNumber
	{
		get
		{
			return phoneNumber;
		}
		set
		{
			phoneNumber = value;
		}
	}

	public string City
	{
		get
		{
			return city;
		}
		set
		{
			city = value;
		}
	}

	public string Country
	{
		get
		{
			return country;
		}
		set
		{
			country = value;
		}
	}

	public Dictionary<string, object> ExtraValues
	{
		get
		{
			return Attributes;
		}
	}

	/// <summary>
	/// A new dictionary on each read, so callers can add keys without changing the profile.
	/// </summary>
	public Dictionary<string, object> Properties
	{
		get
		{
			return new Dictionary<string, object>
			{
				{ "UserName", UserName },
				{ "Password", Password },
				{ "Email", Email },
				{ "Address", Address },
				{ "PhoneNumber", PhoneNumber },
				{ "City", City },
				{ "Country", Country }
			};
		}
	}

	public Dictionary<string, string> Labels
	{
		get
		{
			return Headers;
		}
	}

	/// <summary>
	/// The indexer makes a repeated key replace the earlier value instead of throwing; AddHeader
	/// works the same way.
	/// </summary>
	public void SetAttribute(string key, object value)
	{
		(Attributes ?? (Attributes = new Dictionary<string, object>()))[key] = value;
	}

	public void AddHeader(string name, string value)
	{
		(Headers ?? (Headers = new Dictionary<string, string>()))[name] = value;
	}

	internal UserProfile Clone()
	{
		// MemberwiseClone shares every reference, so without the copies below both profiles would
		// write into the same dictionaries.
		UserProfile copy = (UserProfile)MemberwiseClone();
		copy.Headers = Copy(Headers);
		copy.Attributes = Copy(Attributes);
		copy.Settings = Copy(Settings);
		copy.Preferences = Copy(Preferences);
		copy.Tags = Copy(Tags);
		return copy;
	}

	private static Dictionary<TKey, TValue> Copy<TKey, TValue>(Dictionary<TKey, TValue> source)
	{
		// Shallow: stored values stay shared between both profiles, and null stays null.
		return source == null ? null : new Dictionary<TKey, TValue>(source);
	}

	/// <summary>
	/// The payload holds Properties; when full is true, also ExtraValues and Labels under those names.
	/// </summary>
	internal Dictionary<string, object> BuildPayload(bool full)
	{
		// The added keys stay out of the profile, but ExtraValues and Labels are the live
		// Attributes and Headers dictionaries, so later SetAttribute or AddHeader calls show up in
		// a payload already built.
		Dictionary<string, object> payload = Properties;
		if (full)
		{
			payload["ExtraValues"] = ExtraValues;
			payload["Labels"] = Labels;
		}
		return payload;
	}
}
