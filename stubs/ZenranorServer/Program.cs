// Stand-in for the Zenranor web API that DrareZa's ServiceAuth calls: password-grant bearer
// tokens, the user's agency access string, client searches, policies, claims and client folders,
// answered from seed.json beside this file; a client's documents are those that the add-in files,
// kept in memory and listed from then on. Run: dotnet run -- --urls http://127.0.0.1:5081
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json;

var builder = WebApplication.CreateBuilder(args);
// This keeps property names as declared ("Data", "FullName", "access_token") instead of the
// default camelCase, since the clients read them by those names.
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();
// seed.json is read from the build output folder, so it must be copied there. Nothing reloads it,
// so documents added at run time last only until the server stops.
var data = JsonSerializer.Deserialize<Seed>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")))!;
// Tokens live only in memory and never expire, whatever expires_in says. A restart makes every
// issued token unknown, so each call answers 401.
var tokens = new ConcurrentDictionary<string, User>();
int nextId = 0;

// This assumes the middleware below has already checked the header. An unknown token throws here.
User Caller(HttpContext ctx) => tokens[ctx.Request.Headers.Authorization.ToString().Substring("Bearer ".Length)];
Agency AgencyOf(User u) => data.Agencies.First(a => a.Id == u.AgencyId);
IEnumerable<Client> Clients(HttpContext ctx) => data.Clients.Where(c => c.AgencyId == Caller(ctx).AgencyId);
Client? ClientById(HttpContext ctx, string? id) => Clients(ctx).FirstOrDefault(c => c.Id.ToString() == id);
// An empty or null search matches nothing. Otherwise this is a case-insensitive substring match.
bool Has(string? field, string? text) => !string.IsNullOrEmpty(text) && field != null && field.Contains(text, StringComparison.OrdinalIgnoreCase);
// This keeps letters and digits only, so "12-345-67" and "1234567" compare equal.
string Digits(string? s) => new string((s ?? "").Where(char.IsLetterOrDigit).ToArray());
// A contact's name can replace the client's name while the client's ids are kept.
object Brief(Client c, string? name = null) => new { c.Id, c.ClientNum, FullName = name ?? c.FullName };
object Data(IEnumerable<object> rows) => new { Data = rows.ToList() };

// Every call but /token needs a bearer token that this server issued.
app.Use(async (ctx, next) =>
{
    string auth = ctx.Request.Headers.Authorization.ToString();
    if (ctx.Request.Path != "/token" && !(auth.StartsWith("Bearer ") && tokens.ContainsKey(auth.Substring(7))))
    {
        ctx.Response.StatusCode = 401;
        return;
    }
    await next();
});

app.MapPost("/token", async (HttpContext ctx) =>
{
    var form = await ctx.Request.ReadFormAsync();
    var user = data.Users.FirstOrDefault(u => u.UserName == form["username"] && u.Password == form["password"]);
    if (form["grant_type"] != "password" || user == null)
        return Results.BadRequest(new { error = "invalid_grant", error_description = "The user name or password is incorrect." });
    // 96 random bytes give exactly 128 Base64 characters with no "=" padding. '+' and '/' are
    // swapped so the token can be sent as it stands.
    string token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(96)).Replace('+', '-').Replace('/', '_');
    tokens[token] = user;
    // A dictionary keeps these key names exactly, including the mixed "UserId".
    return Results.Json(new Dictionary<string, object> { ["access_token"] = token, ["token_type"] = "bearer", ["expires_in"] = 86399, ["UserId"] = user.UserId });
});

// The agency's access string: its number in eight digits, "|", and its blob container name.
app.MapGet("/api/UserAgency/GetUserData", (HttpContext ctx) =>
{
    var agency = AgencyOf(Caller(ctx));
    // For example, agency 7 with container "zenag" gives "00000007|zenag".
    return Results.Text(agency.Id.ToString("D8") + "|" + agency.Container);
});

// strParams "1|…" searches the contacts, each listed under its client; otherwise the clients.
app.MapGet("/api/FullNameApi/GetNamesProc", (HttpContext ctx, string? strSearch, string? strParams) =>
    (strParams ?? "").StartsWith("1")
        ? data.Contacts.Where(k => Has(k.FullName, strSearch)).Select(k => (k, c: ClientById(ctx, k.ClientId.ToString()))).Where(p => p.c != null).Select(p => Brief(p.c!, p.k.FullName)).ToList()
        : Clients(ctx).Where(c => Has(c.FullName, strSearch)).Select(c => Brief(c)).ToList());

app.MapGet("/api/FullNameApi/GetIdnumProc", (HttpContext ctx, string? strSearch) =>
    Clients(ctx).Where(c => Has(c.IdNumber, strSearch)).Select(c => Brief(c)).ToList());

app.MapGet("/api/FullNameApi/GetNumCarProc", (HttpContext ctx, string? strSearch) =>
    Clients(ctx).Where(c => Digits(strSearch).Length > 0 && data.ElemPolicies.Any(p => p.ClientId == c.Id && Digits(p.numcar).Contains(Digits(strSearch)))).Select(c => Brief(c)).ToList());

app.MapGet("/api/FullNameApi/GetEmailProc", (HttpContext ctx, string? strSearch) =>
    Clients(ctx).Where(c => string.Equals(c.Email, strSearch, StringComparison.OrdinalIgnoreCase)).Select(c => Brief(c))
        .Concat(data.Contacts.Where(k => string.Equals(k.Email, strSearch, StringComparison.OrdinalIgnoreCase))
            .Select(k => ClientById(ctx, k.ClientId.ToString())).Where(c => c != null).Select(c => Brief(c!, null))).ToList());

// An unknown client or id gives an empty Data list, not an error.
object Elem(HttpContext ctx, string? myClient, bool activeOnly)
{
    var client = ClientById(ctx, myClient);
    return Data(data.ElemPolicies.Where(p => client != null && p.ClientId == client.Id && (p.Active || !activeOnly))
        .Select(p => new { p.MisparHatza, p.fromdateStr, ClientName = client!.FullName, p.Hevra, p.TeurAnaf, p.polnumber, p.numcar, p.MyYazran }));
}
app.MapGet("/api/ElemGrdApi/elemGridStr", (HttpContext ctx, string? myClient) => Elem(ctx, myClient, true));
app.MapGet("/api/ElemGrdApi/elemGridStrAll", (HttpContext ctx, string? myClient) => Elem(ctx, myClient, false));

app.MapGet("/api/ClaimGrdApi/GetClaimByClientStr", (HttpContext ctx, string? myClient) =>
{
    var client = ClientById(ctx, myClient);
    return Data(data.Claims.Where(k => client != null && k.ClientId == client.Id)
        .Select(k => new { k.ID, k.numclaim, ClientName = client!.FullName, k.fromdateStr, k.numcar, k.TeurAnaf, k.polnum, k.Hevra, k.ClaimKind, k.StatusClaim }));
});

app.MapGet("/api/LifePol/LifepolGridStr", (HttpContext ctx, string? myClient) =>
{
    var client = ClientById(ctx, myClient);
    return Data(data.LifePolicies.Where(p => client != null && p.ClientId == client.Id)
        .Select(p => new { p.ID, LAKOACH_SHEM = client!.FullName, p.MISPAR_POLISA_O_HESHBON, p.fromdateStr, p.Hevra, p.SUG_MUTZAR_PENSIONI, p.Name_Mutzar }));
});

app.MapGet("/api/Files/ImageFilesFldrByClientGrp", (HttpContext ctx, string? myClient) =>
{
    var client = ClientById(ctx, myClient);
    // Insert adds to this list from other requests, so reads take the same lock.
    lock (data.Documents)
        return Data(data.Documents.Where(d => client != null && d.ClientId == client.Id.ToString()).OrderByDescending(d => d.DocDate)
            .Select(d => new { d.ID, d.ClientId, d.DocDate, d.FolderName, d.DocName, d.FileName, d.Note, d.AgencyId, d.Kind, d.Ext }));
});

app.MapGet("/api/Files/GetFoldersByClient", (HttpContext ctx, string? myClient) =>
{
    var client = ClientById(ctx, myClient);
    // The folder list holds the seeded folders plus every folder a document was filed under. Empty
    // names are dropped, and each name appears once.
    if (client == null) return Data(new object[0]);
    lock (data.Documents)
        return Data(data.Folders.Where(f => f.ClientId == client.Id).Select(f => f.FolderName)
            .Concat(data.Documents.Where(d => d.ClientId == client.Id.ToString()).Select(d => d.FolderName))
            .Where(n => !string.IsNullOrEmpty(n)).Distinct().Select(n => new { FolderName = n }));
});

// Records a document filed under a client, or under one of its policies or claims, and answers
// its new id; the blob goes to "container/clientNum/newId.ext".
async Task<IResult> Insert(HttpContext ctx, int? kindOfRoute)
{
    var form = await ctx.Request.ReadFormAsync();
    var user = Caller(ctx);
    var client = ClientById(ctx, form["clientId"]);
    string fileName = form["fileName"].ToString();
    string ext = Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant();
    // The client route fixes kind 2 and the claim route fixes kind 3. The policy route takes kind
    // from the form (0 for elementary, 1 for life), and a missing or unreadable value becomes -1,
    // which is refused.
    int kind = kindOfRoute ?? (int.TryParse(form["kind"], out var k) ? k : -1);
    string myHatza = form["myHatza"].ToString();
    bool targetFound = kind switch
    {
        2 => true,
        0 => data.ElemPolicies.Any(p => p.ClientId == client?.Id && p.MisparHatza == myHatza),
        1 => data.LifePolicies.Any(p => p.ClientId == client?.Id && p.ID == myHatza),
        3 => data.Claims.Any(c => c.ClientId == client?.Id && c.ID == myHatza),
        _ => false
    };
    // clientNum must match the client found by clientId, the file name needs an extension, and the
    // policy or claim must belong to that client.
    if (client == null || client.ClientNum.ToString() != form["clientNum"] || ext.Length == 0 || !targetFound)
        return Results.Json(new { Code = "400", Message = "The client, the file or the policy or claim is not valid.", newId = "" });
    // Interlocked keeps ids unique across concurrent requests: "1", "2", and so on.
    string id = Interlocked.Increment(ref nextId).ToString();
    var doc = new Document
    {
        ID = id, ClientId = client.Id.ToString(), DocDate = DateTime.Now, DocName = fileName, Ext = ext, Kind = kind,
        FolderName = form.ContainsKey("FolderName") ? form["FolderName"].ToString() : form["folderClient"].ToString(),
        FileName = AgencyOf(user).Container + "/" + client.ClientNum + "/" + id + "." + ext,
        Note = form["Notes"].ToString(), AgencyId = user.AgencyId
    };
    lock (data.Documents) data.Documents.Add(doc);
    return Results.Json(new { Code = "200", Message = "OK", newId = id });
}
app.MapPost("/InsertToDb/GetInsertedFileClientId", async (HttpContext ctx) => { return await Insert(ctx, 2); });
app.MapPost("/InsertToDb/GetInsertedFilePolId", async (HttpContext ctx) => { return await Insert(ctx, null); });
app.MapPost("/InsertToDb/GetInsertedFileClaimId", async (HttpContext ctx) => { return await Insert(ctx, 3); });

app.Run();

class Seed
{
    public List<Agency> Agencies { get; set; } = new();
    public List<User> Users { get; set; } = new();
    public List<Client> Clients { get; set; } = new();
    public List<Contact> Contacts { get; set; } = new();
    public List<ElemPolicy> ElemPolicies { get; set; } = new();
    public List<LifePolicy> LifePolicies { get; set; } = new();
    public List<Claim> Claims { get; set; } = new();
    public List<Folder> Folders { get; set; } = new();
    public List<Document> Documents { get; set; } = new();
}
record Agency(int Id, string Container);
record User(string UserName, string Password, string UserId, int AgencyId);
record Client(int Id, int ClientNum, string FullName, string IdNumber, string Email, int AgencyId);
record Contact(int ClientId, string FullName, string Email);
record ElemPolicy(int ClientId, string MisparHatza, string fromdateStr, string Hevra, string TeurAnaf, string polnumber, string numcar, string MyYazran, bool Active);
record LifePolicy(int ClientId, string ID, string MISPAR_POLISA_O_HESHBON, string fromdateStr, string Hevra, string SUG_MUTZAR_PENSIONI, string Name_Mutzar);
record Claim(int ClientId, string ID, string numclaim, string fromdateStr, string numcar, string TeurAnaf, string polnum, string Hevra, string ClaimKind, string StatusClaim);
record Folder(int ClientId, string FolderName);
class Document
{
    public string ID { get; set; } = "";
    public string ClientId { get; set; } = "";
    public DateTime DocDate { get; set; }
    public string FolderName { get; set; } = "";
    public string DocName { get; set; } = "";
    public string FileName { get; set; } = "";
    public string Note { get; set; } = "";
    public int AgencyId { get; set; }
    public int? Kind { get; set; }
    public string Ext { get; set; } = "";
}
