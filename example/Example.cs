/*
 * Parses JSON into an envelope and a request context and reads values with caller defaults. It
 * then clones a profile and changes only the copy, so the two printed payloads show whether the
 * copy shares state with the original.
 */
#:project ../src/Program.csproj
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

ResponseEnvelope envelope = ResponseEnvelope.Parse("gate", JObject.Parse("{'Metadata':{'limit':5},'Summary':'ok'}"));
Console.WriteLine($"limit: {envelope.GetValue("limit", 10)}");
Console.WriteLine($"missing, default 10: {envelope.GetValue("missing", 10)}");
// Default holds no limit value, so the caller's 10 is printed.
Console.WriteLine($"Default's limit, default 10: {ResponseEnvelope.Default.GetValue("limit", 10)}");
RequestContext context = RequestContext.Build("load", JObject.Parse("{'IsSuccess':true,'Items':[{'id':'1'}]}"));
Console.WriteLine($"context: {context.IsSuccess}, {context.Caption}, {JsonConvert.SerializeObject(context.Items)}");
UserProfile profile = new UserProfile { UserName = "ann", Email = "ann@example.com" };
profile.SetAttribute("plan", "free");
profile.AddHeader("Accept", "application/json");
// UserName and plan are changed on the copy after cloning, so the original should keep "ann" and
// "free".
UserProfile copy = profile.Clone();
copy.UserName = "bob";
copy.SetAttribute("plan", "paid");
Console.WriteLine($"original: {JsonConvert.SerializeObject(profile.BuildPayload(true))}");
Console.WriteLine($"clone: {JsonConvert.SerializeObject(copy.BuildPayload(true))}");
