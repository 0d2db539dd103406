namespace CalroNor.Toolkit.Views;

/// <summary>
/// 界面导航、渠道及标签页
/// </summary>
public static class ViewNames
{
    /// <summary>
    /// 渠道
    /// </summary>
    public static class Channels
    {
        /// <summary>
        /// 转换器
        /// </summary>
        public static class Converters
        {
            /// <summary>
            /// Unix时间戳
            /// </summary>
            public const string UnixTimestamp = $"Channels.{nameof(Converters)}.{nameof(UnixTimestamp)}";

            /// <summary>
            /// RSA密钥转换
            /// </summary>
            public const string RsaKeyConvert = $"Channels.{nameof(Converters)}.{nameof(RsaKeyConvert)}";

            /// <summary>
            /// 格式化Json
            /// </summary>
            public const string IndentJson = $"Channels.{nameof(Converters)}.{nameof(IndentJson)}";

            /// <summary>
            /// 格式化Xml
            /// </summary>
            public const string IndentXml = $"Channels.{nameof(Converters)}.{nameof(IndentXml)}";

            /// <summary>
            /// 十六进制转换
            /// </summary>
            public const string HexConvert = $"Channels.{nameof(Converters)}.{nameof(HexConvert)}";

            /// <summary>
            /// Xml转换
            /// </summary>
            public const string TranslateXmlByXsl = $"Channels.{nameof(Converters)}.{nameof(TranslateXmlByXsl)}";

            /// <summary>
            /// Json转换
            /// </summary>
            public const string TranslateJsonByJs = $"Channels.{nameof(Converters)}.{nameof(TranslateJsonByJs)}";

            /// <summary>
            /// 自定义格式化JSON对象
            /// </summary>
            public const string TranslateJsonByLiquid = $"Channels.{nameof(Converters)}.{nameof(TranslateJsonByLiquid)}";

            /// <summary>
            /// 颜色代码转换
            /// </summary>
            public const string ColorConverter = $"Channels.{nameof(Converters)}.{nameof(ColorConverter)}";

            /// <summary>
            /// Json转C#实体类
            /// </summary>
            public const string JsonToCSharp = $"Channels.{nameof(Converters)}.{nameof(JsonToCSharp)}";

            /// <summary>
            /// Json转Csv表格
            /// </summary>
            public const string JsonToCsv = $"Channels.{nameof(Converters)}.{nameof(JsonToCsv)}";

            /// <summary>
            /// Postman环境转换
            /// </summary>
            public const string PostmanConverter = $"Channels.{nameof(Converters)}.{nameof(PostmanConverter)}";

            /// <summary>
            /// Yaml转Json
            /// </summary>
            public const string YamlToJson = $"Channels.{nameof(Converters)}.{nameof(YamlToJson)}";
        }

        /// <summary>
        /// 跨界
        /// </summary>
        public static class Cross
        {
            /// <summary>
            /// 品牌搜索
            /// </summary>
            public const string BrandSearch = $"Channels.{nameof(Cross)}.{nameof(BrandSearch)}";

            /// <summary>
            /// 品牌批量检查
            /// </summary>
            public const string BrandBatchCheck = $"Channels.{nameof(Cross)}.{nameof(BrandBatchCheck)}";

            /// <summary>
            /// 外汇转换
            /// </summary>
            public const string ExchangeRateConverter = $"Channels.{nameof(Cross)}.{nameof(ExchangeRateConverter)}";

            /// <summary>
            /// Ozon定价计算器
            /// </summary>
            public const string OzonPricingCalculator = $"Channels.{nameof(Cross)}.{nameof(OzonPricingCalculator)}";

            /// <summary>
            /// 商品链接
            /// </summary>
            public const string ProductUrlShortner = $"Channels.{nameof(Cross)}.{nameof(ProductUrlShortner)}";
        }

        /// <summary>
        /// 编解码
        /// </summary>
        public static class Encodings
        {
            /// <summary>
            /// ZIP压缩
            /// </summary>
            public const string StringZipper = $"Channels.{nameof(Encodings)}.{nameof(StringZipper)}";

            /// <summary>
            /// URL编码
            /// </summary>
            public const string UrlEncode = $"Channels.{nameof(Encodings)}.{nameof(UrlEncode)}";

            /// <summary>
            /// HTML编码
            /// </summary>
            public const string HtmlEncode = $"Channels.{nameof(Encodings)}.{nameof(HtmlEncode)}";

            /// <summary>
            /// Ascii85编码
            /// </summary>
            public const string Ascii85Encode = $"Channels.{nameof(Encodings)}.{nameof(Ascii85Encode)}";

            /// <summary>
            /// Base64编码
            /// </summary>
            public const string Base64Encode = $"Channels.{nameof(Encodings)}.{nameof(Base64Encode)}";

            /// <summary>
            /// Base62编码
            /// </summary>
            public const string Base62Encode = $"Channels.{nameof(Encodings)}.{nameof(Base62Encode)}";

            /// <summary>
            /// Base16编码
            /// </summary>
            public const string Base16Encode = $"Channels.{nameof(Encodings)}.{nameof(Base16Encode)}";

            /// <summary>
            /// Base32编码
            /// </summary>
            public const string Base32Encode = $"Channels.{nameof(Encodings)}.{nameof(Base32Encode)}";

            /// <summary>
            /// LZ编码
            /// </summary>
            public const string LzStringEncode = $"Channels.{nameof(Encodings)}.{nameof(LzStringEncode)}";
        }

        /// <summary>
        /// 文件
        /// </summary>
        public static class Files
        {
            /// <summary>
            /// 文件扫描
            /// </summary>
            public const string DetectFileEncodeing = $"Channels.{nameof(Files)}.{nameof(DetectFileEncodeing)}";

            /// <summary>
            /// 哈希算法
            /// </summary>
            public const string HashFile = $"Channels.{nameof(Files)}.{nameof(HashFile)}";
        }

        /// <summary>
        /// 自动
        /// </summary>
        public static class Gens
        {
            /// <summary>
            /// GUID生成
            /// </summary>
            public const string GenGuid = $"Channels.{nameof(Gens)}.{nameof(GenGuid)}";

            /// <summary>
            /// 字符串随机
            /// </summary>
            public const string GenPassword = $"Channels.{nameof(Gens)}.{nameof(GenPassword)}";

            /// <summary>
            /// AES密钥
            /// </summary>
            public const string GenAesKey = $"Channels.{nameof(Gens)}.{nameof(GenAesKey)}";

            /// <summary>
            /// RSA密钥
            /// </summary>
            public const string GenRsaKey = $"Channels.{nameof(Gens)}.{nameof(GenRsaKey)}";

            /// <summary>
            /// C#实体类
            /// </summary>
            public const string GenXCodeEntity = $"Channels.{nameof(Gens)}.{nameof(GenXCodeEntity)}";

            /// <summary>
            /// 行区间生成
            /// </summary>
            public const string GenLinesByRange = $"Channels.{nameof(Gens)}.{nameof(GenLinesByRange)}";

            /// <summary>
            /// 全局唯一编号
            /// </summary>
            public const string GenUlid = $"Channels.{nameof(Gens)}.{nameof(GenUlid)}";
        }

        /// <summary>
        /// 图片
        /// </summary>
        public static class Images
        {
            /// <summary>
            /// 图片转图标
            /// </summary>
            public const string ImageToIcon = $"Channels.{nameof(Images)}.{nameof(ImageToIcon)}";

            /// <summary>
            /// GIF分割
            /// </summary>
            public const string GifSplitter = $"Channels.{nameof(Images)}.{nameof(GifSplitter)}";

            /// <summary>
            /// 图片转Base64
            /// </summary>
            public const string ImageToBase64 = $"Channels.{nameof(Images)}.{nameof(ImageToBase64)}";

            /// <summary>
            /// Base64转图片
            /// </summary>
            public const string Base64ToImage = $"Channels.{nameof(Images)}.{nameof(Base64ToImage)}";

            /// <summary>
            /// 图标分割
            /// </summary>
            public const string IconSplitter = $"Channels.{nameof(Images)}.{nameof(IconSplitter)}";
        }

        /// <summary>
        /// 网络
        /// </summary>
        public static class Networks
        {
            /// <summary>
            /// IP查询
            /// </summary>
            public const string IPLookup = $"Channels.{nameof(Networks)}.{nameof(IPLookup)}";

            /// <summary>
            /// Ping探测
            /// </summary>
            public const string Ping = $"Channels.{nameof(Networks)}.{nameof(Ping)}";

            /// <summary>
            /// WHOIS域名查询
            /// </summary>
            public const string Whois = $"Channels.{nameof(Networks)}.{nameof(Whois)}";

            /// <summary>
            /// UA信息
            /// </summary>
            public const string UserAgentParser = $"Channels.{nameof(Networks)}.{nameof(UserAgentParser)}";

            /// <summary>
            /// 链接查询
            /// </summary>
            public const string UrlAnalyzer = $"Channels.{nameof(Networks)}.{nameof(UrlAnalyzer)}";

            /// <summary>
            /// HTTP代理检查
            /// </summary>
            public const string HttpProxyChecker = $"Channels.{nameof(Networks)}.{nameof(HttpProxyChecker)}";

            /// <summary>
            /// 端口代理转发
            /// </summary>
            public static class PortProxy
            {
                /// <summary>
                /// 端口代理转发主页
                /// </summary>
                public const string Index = $"Channels.{nameof(Networks)}.{nameof(PortProxy)}.{nameof(Index)}";

                /// <summary>
                /// 端口代理转发详细
                /// </summary>
                public const string Detail = $"Channels.{nameof(Networks)}.{nameof(PortProxy)}.{nameof(Detail)}";
            }

            /// <summary>
            /// 远程桌面管理器
            /// </summary>
            public static class RemoteDesktopManager
            {
                /// <summary>
                /// 远程桌面管理器主页
                /// </summary>
                public const string Index = $"Channels.{nameof(Networks)}.{nameof(RemoteDesktopManager)}.{nameof(Index)}";

                /// <summary>
                /// 远程桌面管理器详细
                /// </summary>
                public const string Detail = $"Channels.{nameof(Networks)}.{nameof(RemoteDesktopManager)}.{nameof(Detail)}";
            }
        }

        /// <summary>
        /// 其他
        /// </summary>
        public static class Other
        {
            /// <summary>
            /// 极简系统工具箱
            /// </summary>
            public const string SystemToolkit = $"Channels.{nameof(Other)}.{nameof(SystemToolkit)}";

            /// <summary>
            /// 计算文件夹大小
            /// </summary>
            public const string CalculatingFolderSizes = $"Channels.{nameof(Other)}.{nameof(CalculatingFolderSizes)}";

            /// <summary>
            /// .Net Framework开发包安装
            /// </summary>
            public const string DotNetFrameworkDevPackInstaller = $"Channels.{nameof(Other)}.{nameof(DotNetFrameworkDevPackInstaller)}";
        }

        /// <summary>
        /// 文本
        /// </summary>
        public static class Texts
        {
            /// <summary>
            /// Google翻译
            /// </summary>
            public const string GoogleTranslate = $"Channels.{nameof(Texts)}.{nameof(GoogleTranslate)}";

            /// <summary>
            /// 小牛翻译
            /// </summary>
            public const string DeepTranslate = $"Channels.{nameof(Texts)}.{nameof(DeepTranslate)}";

            /// <summary>
            /// 文本拼接
            /// </summary>
            public const string TextJoin = $"Channels.{nameof(Texts)}.{nameof(TextJoin)}";

            /// <summary>
            /// 日志管理
            /// </summary>
            public const string LogReader = $"Channels.{nameof(Texts)}.{nameof(LogReader)}";

            /// <summary>
            /// 全半角转换
            /// </summary>
            public const string FullHalfConvert = $"Channels.{nameof(Texts)}.{nameof(FullHalfConvert)}";

            /// <summary>
            /// CSV数据化处理
            /// </summary>
            public const string CsvReader = $"Channels.{nameof(Texts)}.{nameof(CsvReader)}";

            /// <summary>
            /// 表达式求值
            /// </summary>
            public const string RegexEvaluator = $"Channels.{nameof(Texts)}.{nameof(RegexEvaluator)}";

            /// <summary>
            /// 中英词典
            /// </summary>
            public const string YoudaoDictionary = $"Channels.{nameof(Texts)}.{nameof(YoudaoDictionary)}";

            /// <summary>
            /// 文本摘要
            /// </summary>
            public const string HashCalculator = $"Channels.{nameof(Texts)}.{nameof(HashCalculator)}";

            /// <summary>
            /// 汉字转拼音
            /// </summary>
            public const string ChineseToPinyin = $"Channels.{nameof(Texts)}.{nameof(ChineseToPinyin)}";

            /// <summary>
            /// JSON数据校验处理
            /// </summary>
            public const string JSONSchemaValidator = $"Channels.{nameof(Texts)}.{nameof(JSONSchemaValidator)}";

            /// <summary>
            /// 多语种翻译
            /// </summary>
            public const string MultiTranslate = $"Channels.{nameof(Texts)}.{nameof(MultiTranslate)}";
        }
    }

    /// <summary>
    /// 标签
    /// </summary>
    public static class Tabs
    {
        /// <summary>
        /// 文档
        /// </summary>
        public static class Docs
        {
            /// <summary>
            /// 文档主页
            /// </summary>
            public const string Index = $"Tabs.{nameof(Docs)}.{nameof(Index)}";
        }

        /// <summary>
        /// 文件管理器
        /// </summary>
        public static class Explorer
        {
            /// <summary>
            /// 文件资源管理器
            /// </summary>
            public const string Index = $"Tabs.{nameof(Explorer)}.{nameof(Index)}";
        }

        /// <summary>
        /// 导航
        /// </summary>
        public static class Navs
        {
            /// <summary>
            /// 导航主页
            /// </summary>
            public const string Index = $"Tabs.{nameof(Navs)}.{nameof(Index)}";
        }

        /// <summary>
        /// 远程桌面协议
        /// </summary>
        public static class Rdp
        {
            /// <summary>
            /// 远程桌面协议
            /// </summary>
            public const string Index = $"Tabs.{nameof(Rdp)}.{nameof(Index)}";
        }

        /// <summary>
        /// 会话
        /// </summary>
        public static class Session
        {
            /// <summary>
            /// 远程会话
            /// </summary>
            public const string Index = $"Tabs.{nameof(Session)}.{nameof(Index)}";
        }
    }
}
