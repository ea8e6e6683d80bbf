// Stand-in for the sign-in service, which is not part of this project: one signed-in user.
using Microsoft.AspNetCore.Components.Authorization;
using System.Security.Claims;

namespace Stubs;

public class SignedInUser : AuthenticationStateProvider
{
    public override Task<AuthenticationState> GetAuthenticationStateAsync() =>
        Task.FromResult(new AuthenticationState(new ClaimsPrincipal(new ClaimsIdentity("stub"))));
}
