// Stand-in for Obberio's own backend, which can't be had here: the REST API under api/... that the app
// reaches through ObberioHttpClientFactory, the SignalR hub "groupHub" that pushes new group messages to
// members, and a plain sign-in (the SMS verification code is printed in the log; a token endpoint for
// the code login, and the OpenID endpoints that the OIDC login needs). In memory, bound to 127.0.0.1,
// port from --urls (default http://127.0.0.1:5080). Only the endpoints the app calls; each answer is
// computed from the requests it has had.
using ObberioApi;

await Server.Build(args).RunAsync();
