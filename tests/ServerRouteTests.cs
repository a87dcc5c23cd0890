/*
 * End-to-end checks of the server's routes through the client's REST services, running against the
 * one host that ServerFixture shares across the collection. Each test signs in as a sample user
 * and blocks on the client calls with Result or Wait. A server refusal therefore arrives as an
 * AggregateException, and the server's message is in InnerException. Every test sees the same
 * database. The capturing tests each use their own employee and date pair, and the statistics
 * check compares against a value read first.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Extensions.Caching.Memory;
using prilaZa.Contract;
using prilaZa.time;
using prilaZa.Time.Common.DTO;
using prilaZa.Time.UI.Services;
using prilaZa.Time.UI.Services.REST;
using Xunit;

namespace prilaZa.Tests
{
    /// <summary>
    /// Every route of the server, driven by the client's own REST services.
    /// </summary>
    [Collection("server")]
    public class ServerRouteTests
    {
        private readonly ServerFixture _server;

        public ServerRouteTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Builds an entry spanning whole hours of the given day, with a matching duration. For
        /// example, hours 8 and 12 give 08:00 to 12:00 and 4 hours, on project 1 unless another is
        /// passed.
        /// </summary>
        private static WorkTimeDto WorkTime(int workDayId, int employeeId, DateTime date, int beginHour, int endHour, int projectId = 1)
        {
            var workTime = WorkTimeDto.New(workDayId, employeeId, date);
            workTime.Begin = date.AddHours(beginHour);
            workTime.End = date.AddHours(endHour);
            workTime.Duration = TimeSpan.FromHours(endHour - beginHour);
            workTime.ProjectId = projectId;
            return workTime;
        }

        [Fact]
        public void LogInGivesTheEmployeesTokensAndAWrongPasswordIsRefused()
        {
            var account = _server.LogIn("anna");
            Assert.Equal(1, account.UserId);
            Assert.Equal("Anna Albrecht", account.UserName);
            // Allows for the time the request took: the access token must still have more than 14
            // minutes left.
            Assert.True(account.AuthTokenExpiration > DateTime.UtcNow.AddMinutes(14));
            // The client's countdown shows minutes without hours.
            Assert.InRange(account.RefreshTokenExpiration, DateTime.UtcNow.AddMinutes(59), DateTime.UtcNow.AddMinutes(60));

            var refused = new RestAccountService(_server.Routing, new NoLogger());
            // A new account object, so the refused sign-in cannot affect any other test's tokens.
            Assert.ThrowsAny<Exception>(() => refused.LogIn("anna", "wrong").Wait());
        }

        [Fact]
        public void RefreshGivesNewTokens()
        {
            var account = _server.LogIn("ben");
            var expiry = account.RefreshTokenExpiration;
            // The refresh replaces the tokens on the same account object, so its user stays the
            // same and its refresh expiry moves later.
            account.RefreshLogIn().Wait();
            Assert.Equal(2, account.UserId);
            Assert.True(account.RefreshTokenExpiration > expiry);
        }

        [Fact]
        public void ComponentsInfosListTheClientThenTheServerAndTheDatabase()
        {
            // The first entry is the client, then the server, then the database.
            var infos = new ComponentsInfoService(_server.Routing, new NoLogger()).GetComponentsInfos(this).Result;
            Assert.Equal(3, infos.Length);
            Assert.Equal("prilaZa time Service", infos[1].Name);
            Assert.Equal("Sqlite", infos[2].Name);
            Assert.Equal("1", infos[2].Version);
        }

        [Fact]
        public void OptionsAreThoseOfTheSignedInEmployeesCompany()
        {
            var account = _server.LogIn("dora");
            // LogIn cleared the options cache, so these values come from dora's company and not
            // from an earlier user's. The type of each result follows the default passed.
            var options = _server.Options(account);
            Assert.Equal(30, options.GetOption("DayLimit", 0).Result);
            Assert.False(options.GetOption("InputDuration", true).Result);
            // An option the server does not know gives back the default that was passed.
            Assert.Equal("none", options.GetOption("NoSuchOption", "none").Result);
        }

        [Fact]
        public void EmployeesProjectsAndTypingsAreThoseTheUserMayCaptureFor()
        {
            var readModels = _server.ReadModels(_server.LogIn("anna"));
            // Only employees 1 and 2, in that order, for this user.
            Assert.Equal(new[] { 1, 2 }, readModels.GetAuthorizedEmployees().Result.Select(e => e.Id));

            var projects = readModels.GetAuthorizedProjects(1).Result;
            Assert.DoesNotContain(projects, p => p.Id == 3);

            var typings = readModels.GetProjectWorkTimeTypings(projects[0].Id).Result;
            Assert.NotEmpty(typings.SubProjects);
            Assert.NotEmpty(typings.Trades);
            Assert.NotEmpty(typings.OperationDescriptions);
        }

        [Fact]
        public void AWorkDayIsCapturedChangedAndCountedInTheMonthStatistics()
        {
            var account = _server.LogIn("anna");
            var readModels = _server.ReadModels(account);
            var capture = _server.Capture(account);
            var day = DateTime.Today;
            // Read before capturing, so the later check covers only the 4 hours added here,
            // whatever the month already held.
            var before = readModels.GetEmployeeMonthStatistics(2, day).Result.ActualHours;

            capture.CreateWorkDay(2, day).Wait();
            // Creating the day returns no id, so it is read back from the day itself.
            var workDayId = readModels.GetWorkDay(2, day).Result.Id;
            capture.CaptureWorkTime(WorkTime(workDayId, 2, day, 8, 12)).Wait();
            capture.ChangeComment(workDayId, "Baustelle").Wait();

            var workDay = readModels.GetWorkDay(2, day).Result;
            Assert.Equal("Baustelle", workDay.Comment);
            // The sum is carried in the time of day of a DateTime: 08:00 to 12:00 gives 04:00.
            Assert.Equal(TimeSpan.FromHours(4), workDay.WorkDuration.TimeOfDay);
            Assert.Equal(before + TimeSpan.FromHours(4), readModels.GetEmployeeMonthStatistics(2, day).Result.ActualHours);

            // Capturing the fetched entry with its own id changes it rather than adding one. The
            // later delete of that id leaves the day with no entries.
            var workTime = capture.GetWorkTime(workDay.WorkTimes.Single().Id).Result;
            workTime.Begin = day.AddHours(7);
            capture.CaptureWorkTime(workTime).Wait();
            Assert.Equal(TimeSpan.FromHours(7), readModels.GetWorkDay(2, day).Result.WorkBegin.TimeOfDay);

            // The day's begin now comes from this explicit 06:00. It stays after the only entry is
            // deleted, whereas the 07:00 came from that entry.
            capture.ChangeBeginEnd(workDayId, day.AddHours(6), day.AddHours(18)).Wait();
            capture.DeleteWorkTime(workDayId, workTime.Id).Wait();
            workDay = readModels.GetWorkDay(2, day).Result;
            Assert.Empty(workDay.WorkTimes);
            Assert.Equal(TimeSpan.FromHours(6), workDay.WorkBegin.TimeOfDay);
        }

        [Fact]
        public void AnOverlappingEntryAndMoreThan24HoursAnswerConflict()
        {
            var account = _server.LogIn("carl");
            var capture = _server.Capture(account);
            var day = DateTime.Today.AddDays(-1);
            capture.CreateWorkDay(3, day).Wait();
            var workDayId = _server.ReadModels(account).GetWorkDay(3, day).Result.Id;
            capture.CaptureWorkTime(WorkTime(workDayId, 3, day, 8, 12)).Wait();

            // 11:00 to 13:00 shares the hour from 11 to 12 with the 08:00 to 12:00 entry already
            // on the day.
            var overlap = Assert.ThrowsAny<Exception>(() => capture.CaptureWorkTime(WorkTime(workDayId, 3, day, 11, 13)).Wait());
            Assert.Contains("Zeitüberschneidung", overlap.InnerException.Message);
            var tooLong = WorkTime(workDayId, 3, day, 0, 0);
            tooLong.Begin = tooLong.End = null;
            // An entry given only as a duration. 21 hours plus the 4 already captured makes 25,
            // more than a day holds.
            tooLong.Duration = TimeSpan.FromHours(21);
            var exceeded = Assert.ThrowsAny<Exception>(() => capture.CaptureWorkTime(tooLong).Wait());
            Assert.Contains("24 Stunden", exceeded.InnerException.Message);
        }

        [Fact]
        public void AnotherCompanysEmployeeAndADateBeyondTheDayLimitAreRefused()
        {
            var account = _server.LogIn("anna");
            var capture = _server.Capture(account);
            var readModels = _server.ReadModels(account);

            // Creating and reading a day for employee 4 succeeds for this user. Only capturing a
            // work time into it, on project 2, must fail.
            capture.CreateWorkDay(4, DateTime.Today).Wait();
            var foreignDay = readModels.GetWorkDay(4, DateTime.Today).Result.Id;
            Assert.ThrowsAny<Exception>(() => capture.CaptureWorkTime(WorkTime(foreignDay, 4, DateTime.Today, 8, 9, 2)).Wait());

            // Forty days back: the day can be created, but a capture on it must be refused and
            // leave it without entries.
            var oldDate = DateTime.Today.AddDays(-40);
            capture.CreateWorkDay(1, oldDate).Wait();
            var oldDay = readModels.GetWorkDay(1, oldDate).Result.Id;
            Assert.ThrowsAny<Exception>(() => capture.CaptureWorkTime(WorkTime(oldDay, 1, oldDate, 8, 9)).Wait());
            Assert.Empty(readModels.GetWorkDay(1, oldDate).Result.WorkTimes);
        }

        [Fact]
        public void TheHolidayNameIsThatOfTheEmployeesRegion()
        {
            var capture = _server.Capture(_server.LogIn("anna"));
            // The name comes from employee 1's region. The next day is no holiday and gives an
            // empty string.
            Assert.Equal("Heilige drei Könige", capture.GetHolidayName(1, new DateTime(2025, 1, 6)).Result);
            Assert.Equal("", capture.GetHolidayName(1, new DateTime(2025, 1, 7)).Result);
        }

        [Fact]
        public void AnExpiredAccessTokenIsMarkedAndRenewedButOnlyWithOwnTokens()
        {
            var settings = (IJwtSettings)_server.Host.Services.GetService(typeof(IJwtSettings));
            // Same key, issuer and audience as the server, so the server accepts these tokens'
            // signatures. An expiry of -1 minutes makes every access token already expired when
            // issued.
            var expiring = new JwtSettings
            {
                SecretKey = settings.SecretKey, Issuer = settings.Issuer, Audience = settings.Audience,
                TokenExpirationMinutes = -1, RefreshTokenLifetimeMinutes = 60
            };
            var users = (IUserReadModelFacade)_server.Host.Services.GetService(typeof(IUserReadModelFacade));
            // Uses the host's own user read model and memory cache instead of new ones.
            var authentication = new AuthenticationService(users, expiring, (IMemoryCache)_server.Host.Services.GetService(typeof(IMemoryCache)));
            var (anna, _) = authentication.GetToken(new prilaZa.Contract.Credentials { Name = "anna", Password = "anna" });
            var (ben, _) = authentication.GetToken(new prilaZa.Contract.Credentials { Name = "ben", Password = "ben" });

            var request = new HttpRequestMessage(HttpMethod.Get, _server.Routing.GetAuthorizedUsers);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", anna.Token);
            var reply = new HttpClient().SendAsync(request).Result;
            // An expired token is rejected with 401 and a Token-Expired header, not with a bare
            // refusal.
            Assert.Equal(HttpStatusCode.Unauthorized, reply.StatusCode);
            Assert.True(reply.Headers.Contains("Token-Expired"));

            // A refresh token is refused with an access token that belongs to another user.
            Assert.Equal(AuthErrors.TokenInvalid, authentication.Refresh(new Tokens { Token = ben.Token, Refresh_Token = anna.Refresh_Token }).Item2);
            // A made-up value in the same encoding, whose leading part is tomorrow's ticks, is
            // refused as a refresh token.
            var forged = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(DateTime.UtcNow.AddDays(1).Ticks + ";forged"));
            Assert.Equal(AuthErrors.RefreshTokenInvalid, authentication.Refresh(new Tokens { Token = anna.Token, Refresh_Token = forged }).Item2);
            var (renewed, error) = authentication.Refresh(anna);
            Assert.Equal(AuthErrors.None, error);
            Assert.NotEqual(anna.Refresh_Token, renewed.Refresh_Token);
            // Using the pair that was just renewed a second time fails, so each refresh token
            // works only once.
            Assert.Equal(AuthErrors.RefreshTokenInvalid, authentication.Refresh(anna).Item2);
        }
    }
}
