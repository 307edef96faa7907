/*
 * xUnit tests fix the expected behavior of the envelope, request context and profile types. They
 * cover how JObject input is read into typed members, and that null JSON yields null. They check
 * that Default is one shared instance and that a repeated attribute keeps the last value. They
 * also check that edits to a clone leave the original untouched and how many entries each payload
 * form holds.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Xunit;

public class ResponseTests
{
	[Fact]
	public void ParseReadsPropertiesAndValues()
	{
		ResponseEnvelope envelope = ResponseEnvelope.Parse("gate", JObject.Parse("{'Metadata':{'limit':5},'Summary':'ok','Records':[{'id':'1'}],'Names':['a'],'IsActive':true}"));
		Assert.Equal(5, envelope.GetValue("limit", 10));
		Assert.Equal(10, envelope.GetValue("missing", 10));
		Assert.Equal("ok", envelope.Summary);
		Assert.Equal("1", envelope.Records[0]["id"]);
		Assert.Equal(new[] { "a" }, envelope.Names);
		Assert.True(envelope.IsActive);
		// The JSON has no IsLoaded key, and the test expects false.
		Assert.False(envelope.IsLoaded);
	}

	[Fact]
	public void BuildReadsContext()
	{
		RequestContext context = RequestContext.Build("load", JObject.Parse("{'IsSuccess':true,'Items':[{'id':'1'}]}"));
		Assert.True(context.IsSuccess);
		// Caption comes from the first argument to Build, not from the JSON.
		Assert.Equal("load", context.Caption);
		Assert.Equal("1", context.Items[0]["id"]);
	}

	[Fact]
	public void NullJsonGivesNullAndDefaultGivesCallersDefault()
	{
		Assert.Null(ResponseEnvelope.Parse("gate", null));
		Assert.Null(RequestContext.Build("load", null));
		// Repeated reads of Default must return the same instance.
		Assert.Same(ResponseEnvelope.Default, ResponseEnvelope.Default);
		Assert.Equal(10, ResponseEnvelope.Default.GetValue("limit", 10));
	}
}

public class ProfileTests
{
	[Fact]
	public void ProfileKeepsWhatItIsGiven()
	{
		UserProfile profile = new UserProfile { Email = "a@b.c", City = "Oslo" };
		profile.SetAttribute("plan", "free");
		// Setting the same key twice keeps the last value.
		profile.SetAttribute("plan", "paid");
		profile.AddHeader("Accept", "json");
		Assert.Equal("a@b.c", profile.Email);
		Assert.Equal("paid", profile.ExtraValues["plan"]);
		Assert.Equal("json", profile.Labels["Accept"]);
		Assert.Equal("Oslo", profile.Properties["City"]);
		// Properties holds an entry for UserName even when it was never set, with a null value.
		Assert.Null(profile.Properties["UserName"]);
	}

	[Fact]
	public void CloneIsItsOwnAndFullPayloadAddsDictionaries()
	{
		UserProfile original = new UserProfile { UserName = "ann" };
		original.SetAttribute("plan", "free");
		UserProfile copy = original.Clone();
		copy.UserName = "bob";
		copy.SetAttribute("plan", "paid");
		copy.AddHeader("Accept", "json");
		Assert.Equal("ann", original.UserName);
		Assert.Equal("free", original.ExtraValues["plan"]);
		// Only the copy received a header, so a null here shows Labels is not shared with the
		// clone.
		Assert.Null(original.Labels);
		// With false the payload holds seven entries; with true it also carries ExtraValues and
		// Labels as the same instances.
		Assert.Equal(7, original.BuildPayload(false).Count);
		Dictionary<string, object> full = copy.BuildPayload(true);
		Assert.Equal("bob", full["UserName"]);
		Assert.Same(copy.ExtraValues, full["ExtraValues"]);
		Assert.Same(copy.Labels, full["Labels"]);
	}

	[Fact]
	public void ExtraValuesIsNullBeforeFirstAttribute()
	{
		Assert.Null(new UserProfile().ExtraValues);
	}
}
