/*
 * Wraps the WaCai web API over a caller-supplied HttpClient. Each public method builds an
 * HttpRequestMessage with a query string, a form body or a JSON body and hands it to Call or
 * Call<T>. Those send it, require a 2xx status, parse the envelope into WaCaiResponse and map its
 * code to either a result or a RemoteException. RemoteException and HttpRequestException are
 * caught, stored in the returned WaCaiResult and reported through the Failed event, so callers
 * check IsCompletedSuccessfully rather than catching.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WaCai.Accounts;
using WaCai.Books;
using WaCai.Categories;
using WaCai.Flows;
using WaCai.Members;
using WaCai.Projects;
using WaCai.Targets;
using WaCai.Users;

namespace WaCai
{
    /// <summary>
    /// Thrown inside Call when the envelope code is 5004, then caught there and returned as the
    /// result's Exception.
    /// </summary>
    public class LoginExpiredException : RemoteException
    {
    }

    /// <summary>
    /// Created for envelope code 2890 and carries the tips and image type read from the response
    /// data, along with the server's error text as its message.
    /// </summary>
    public class NeedVerifyImageException : RemoteException
    {
        public NeedVerifyImageException(string message)
            : base(message)
        {
        }

        public string Tips { get; set; }

        public string ImgType { get; set; }
    }

    public class WaCaiCall
    {
        /// <summary>
        /// Prefix for the book, category, member, project, target and flow endpoints. The user,
        /// account and bank calls use full URLs instead.
        /// </summary>
        public const string BaseUrl = "https://www.wacai.com/activity/bkk-frontier/api/v2";

        private HttpClient HttpClient { get; }

        /// <summary>
        /// The class never disposes the client it is given. A null client is rejected at
        /// construction.
        /// </summary>
        public WaCaiCall(HttpClient http)
        {
            HttpClient = http ?? throw new ArgumentNullException(nameof(http));
        }

        /// <summary>
        /// Raised synchronously for every failed Call or Call&lt;T&gt;, before the failed result is
        /// returned to the caller.
        /// </summary>
        public event EventHandler<WaCaiResult> Failed;

        #region 事件

        /// <summary>
        /// Returns its argument unchanged so each catch block can notify and return in one
        /// expression, and handlers see the same instance the caller receives.
        /// </summary>
        private T OnFailed<T>(T result) where T:WaCaiResult
        {
            Failed?.Invoke(this, result);

            return result;
        }

        #endregion
        #region 公共方法

        /// <summary>
        /// 创建JSON请求的内容
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static HttpContent CreateJsonContent(object value)
        {
            var jsonContent = JsonConvert.SerializeObject(value);

            var result = new StringContent(jsonContent, Encoding.UTF8, "application/json");

            // StringContent adds a charset=utf-8 parameter. Clearing it sends plain
            // application/json, while the body stays UTF-8 encoded.
            result.Headers.ContentType.CharSet = string.Empty;

            return result;
        }

        /// <summary>
        /// Used where the reply data isn't needed, so only the envelope code decides success.
        /// </summary>
        protected async Task<WaCaiResult> Call(HttpRequestMessage request)
        {
            try
            {
                using var response = await HttpClient.SendAsync(request);

                // A non-2xx status throws HttpRequestException here, and the second catch wraps it
                // as a network error.
                response.EnsureSuccessStatusCode();

                var jsonString = await response.Content.ReadAsStringAsync();

                var r = JsonConvert.DeserializeObject<WaCaiResponse>(jsonString);

                // Code 0 means success. Codes 2890 and 5004 map to their own exceptions, and any
                // other code maps to RemoteException with the server's error text. These throws
                // land in the catch below because both special exceptions derive from
                // RemoteException.
                return r.Code switch
                {
                    0 => new WaCaiResult(),
                    2890 => throw CreateVerifyImageException(r),
                    5004 => throw new LoginExpiredException(),
                    _ => throw new RemoteException(r.Error),
                };
            }
            catch (RemoteException ex)
            {
                var result = new WaCaiResult
                {
                    Exception = ex
                };

                return OnFailed(result);
            }
            catch (HttpRequestException ex)
            {
                var result = new WaCaiResult
                {
                    Exception = new RemoteException("网络访问异常", ex)
                };

                return OnFailed(result);
            }
        }

        private static T Cast<T>(JToken token)
        {
            return token.ToObject<T>();
        }

        /// <summary>
        /// name selects one property of data to convert. For example, QueryBooks passes "books", so
        /// data.books becomes a List&lt;BookItem&gt;. With no name, the whole data token is
        /// converted to T.
        /// </summary>
        protected async Task<WaCaiResult<T>> Call<T>(HttpRequestMessage request, string name = null)
        {
            // Only RemoteException and HttpRequestException are caught. Other exceptions, such as
            // errors converting the data, reach the caller without raising Failed.
            try
            {
                using var response = await HttpClient.SendAsync(request);

                response.EnsureSuccessStatusCode();

                var jsonString = await response.Content.ReadAsStringAsync();

                var r = JsonConvert.DeserializeObject<WaCaiResponse>(jsonString);

                switch (r.Code)
                {
                    case 0:
                        if (string.IsNullOrWhiteSpace(name))
                        {
                            return new WaCaiResult<T> { Data = Cast<T>(r.Data) };
                        }
                        else
                        {
                            return new WaCaiResult<T> { Data = Cast<T>(r.Data.Value<JToken>(name)) };
                        }

                    case 2890:
                        throw CreateVerifyImageException(r);
                    case 5004:
                        throw new LoginExpiredException();
                    default:
                        throw new RemoteException(r.Error);
                }
            }
            catch (RemoteException ex)
            {
                var result = new WaCaiResult<T>
                {
                    Exception = ex
                };

                return OnFailed(result);
            }
            catch (HttpRequestException ex)
            {
                var result = new WaCaiResult<T>
                {
                    Exception = new RemoteException("网络访问异常", ex)
                };

                return OnFailed(result);
            }
        }
        private NeedVerifyImageException CreateVerifyImageException(WaCaiResponse r)
        {
            // Reads tips and imgType from the first child token of data. The server's error text
            // becomes the exception message.
            var message = r.Data.First.ToObject<Validating.ValidateMessage>();

            return new NeedVerifyImageException(r.Error)
            {
                Tips = message.Tips,
                ImgType = message.ImgType
            };
        }
        #endregion

        #region 用户
        /// <summary>
        /// Posts a form rather than JSON, and the SortedDictionary sends fields in key order:
        /// autoLogin, imgType, password, url, username. The token list is parsed, but the declared
        /// return type exposes only success or the exception.
        /// </summary>
        public async Task<WaCaiResult> Login(LoginInput input)
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, "https://user.wacai.com/reform/web/pwd_login");

            var payload = new SortedDictionary<string, string>
            {
                {"username", input.Username },
                {"password", HashPassword(input.Password) },
                {"autoLogin", "true" },
                {"url", "https://www.wacai.com/" },
                {"imgType", "KAPTCHA" }
            };

            request.Content = new FormUrlEncodedContent(payload);

            return await Call<List<AccountToken>>(request);
        }

        /// <summary>
        /// Returns the MD5 of the UTF-8 bytes as 32 lowercase hex digits. For example, BitConverter
        /// yields "AB-01", which becomes "ab01".
        /// </summary>
        private static string HashPassword(string password)
        {
            using var md5 = MD5.Create();

            var bytes = Encoding.UTF8.GetBytes(password);

            bytes = md5.ComputeHash(bytes);

            return BitConverter.ToString(bytes)
                .Replace("-", string.Empty)
                .ToLowerInvariant();
        }

        /// <summary>
        /// appId goes into the query string and defaults to 1.
        /// </summary>
        public async Task<WaCaiResult<UserStatus>> GetUserStatus(int appId = 1)
        {
            string url = $"https://www.wacai.com/activity/bkk-frontier/api/vipmember/v3/user/status?appId={appId}";

            using var request = new HttpRequestMessage(HttpMethod.Get, url);

            return await Call<UserStatus>(request);
        }

        #endregion

        #region 账本

        public async Task<WaCaiResult<List<BookItem>>> QueryBooks()
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, $"{BaseUrl}/book/web/query");

            return await Call<List<BookItem>>(request, "books");
        }

        #endregion

        #region 账户
        /// <summary>
        /// The enum is interpolated by its name, so the default sends accountOption=全部 rather than
        /// a number. QueryCategories, by contrast, sends the int value.
        /// </summary>
        public async Task<WaCaiResult<List<AccountItem>>> QueryAccounts(AccountOption accountOption = AccountOption.全部)
        {   
            string url = $"https://www.wacai.com/activity/bkk-frontier/api/account/web/query?accountOption={accountOption}";

            using var request = new HttpRequestMessage(HttpMethod.Get, url);

            return await Call<List<AccountItem>>(request, "accounts");
        }

        /// <summary>
        /// onRefresh is the current local time in Unix milliseconds. The JSON body is posted, and
        /// the whole data token becomes the output.
        /// </summary>
        public async Task<WaCaiResult<GetAccountIndexOutput>> GetAccountInex()
        {
            var payload = new
            {
                timeZone = "Asia/Shanghai",
                hasTotalAssToCny = true,
                onRefresh = WaCaiUtils.ToTimestamp(DateTime.Now)
            };

            using var request = new HttpRequestMessage(HttpMethod.Post, "https://www.wacai.com/activity/bkk-frontier/api/account/index");

            using var content = CreateJsonContent(payload);

            request.Content = content;

            return await Call<GetAccountIndexOutput>(request);
        }

        #endregion

        #region 银行

        /// <summary>
        /// 查询所有银行
        /// </summary>
        public async Task<WaCaiResult<List<Bank>>> GetBanks()
        {
            string url = "https://www.wacai.com/setting/account_bankList.action";

            using var request = new HttpRequestMessage(HttpMethod.Get, url);

            return await Call<List<Bank>>(request, "banks");
        }

        #endregion

        #region 分类
        public async Task<WaCaiResult<List<CategoryItem>>> QueryCategories(string bkId, CategoryType categoryType)
        {
            // bkId is escaped, and the category type is sent as its numeric value.
            var url = BaseUrl + $"/category/web/query?bkId={Uri.EscapeDataString(bkId)}&categoryType={(int)categoryType}";

            using var request = new HttpRequestMessage(HttpMethod.Get, url);

            return await Call<List<CategoryItem>>(request, "bookCategories");
        }
        #endregion

        #region 成员
        public async Task<WaCaiResult<List<MemberItem>>> QueryMembers(string bkId)
        {
            // bkId is placed into the URL as given, without escaping, as in QueryProjects and
            // QueryTargets.
            string url = $"{BaseUrl}/book/member/web/query?bkId={bkId}";

            using var request = new HttpRequestMessage(HttpMethod.Get, url);

            return await Call<List<MemberItem>>(request, "bookMembers");
        }
        #endregion

        #region 项目
        public async Task<WaCaiResult<List<ProjectItem>>> QueryProjects(string bkId)
        {
            string url = $"{BaseUrl}/project/web/query?bkId={bkId}";

            using var request = new HttpRequestMessage(HttpMethod.Get, url);

            return await Call<List<ProjectItem>>(request, "bookProjects");
        }

        /// <summary>
        /// The Call result is discarded, so a failed save is visible only through the Failed event.
        /// </summary>
        public async Task SaveProject(SaveProjectInput input)
        {
            string url = $"{BaseUrl}/project/web/save";

            using var request = new HttpRequestMessage(HttpMethod.Post, url);

            using var content = CreateJsonContent(input);

            request.Content = content;

            await Call(request);
        }
        #endregion

        #region 收支目标
        public async Task<WaCaiResult<List<TargetItem>>> QueryTargets(string bkId)
        {
            string url = $"{BaseUrl}/trade/target/web/query?bkId={bkId}";

            using var request = new HttpRequestMessage(HttpMethod.Get, url);

            return await Call<List<TargetItem>>(request, "bookTradeTargets");
        }
        #endregion

        #region 收支
        public async Task<WaCaiResult<ListFlowOutput>> ListFlow(ListFlowInput input)
        {
            var url = $"{BaseUrl}/flow/list/web";

            // The request body comes entirely from ListFlowInput.ToPayload, converted to JSON.
            object payload = input.ToPayload();

            using var request = new HttpRequestMessage(HttpMethod.Post, url);

            using var content = CreateJsonContent(payload);

            request.Content = content;

            return await Call<ListFlowOutput>(request);
        }

        /// <summary>
        /// Both ids become path segments, and the whole data token is converted to the output.
        /// </summary>
        public async Task<WaCaiResult<GetFlowDetailOutput>> GetFlowDetail(int bkId, long id)
        {
            var url = $"{BaseUrl}/flow/query/web/{bkId}/{id}";

            using var request = new HttpRequestMessage(HttpMethod.Get, url);

            return await Call<GetFlowDetailOutput>(request);
        }

        /// <summary>
        /// Deletion is a GET with id and the escaped bizId as path segments, and only the envelope
        /// code is checked.
        /// </summary>
        public async Task<WaCaiResult> DeleteFlow(long id, string bizId)
        {
            var url = $"{BaseUrl}/flow/delete/{id}/{Uri.EscapeDataString(bizId)}";

            using var request = new HttpRequestMessage(HttpMethod.Get, url);

            return await Call(request);
        }

        #endregion
    }
}
