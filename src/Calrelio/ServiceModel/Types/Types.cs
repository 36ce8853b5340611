/*
 * Declares the data-only types that the service model passes around: per-source settings,
 * performance statistics with value distributions, version-30 ad and store payloads, the entity
 * forms of ads, and admin storefront types. Every property is public and virtual, and
 * constructors, where they do anything, only seed collection properties with empty lists or arrays
 * so a fresh instance can be added to without null checks. Types combine by composition (an
 * AdCampaign31 holds AdUnit30 items, an ApplicationKeyBindings30 holds an EmulatorOption) and by
 * inheritance (SourceSettingsData30, the three AdUnit30 subclasses, AdUnitSummary). No member
 * enforces the Required markers or keeps parallel fields in step, so that is left to the code
 * filling and reading these objects.
 */
namespace Calrelio.ServiceModel.Types
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds per-source display settings as strings, URL lists and flags. SourceSettingsData30
    /// inherits from it, so any property added here also appears on that type.
    /// </summary>
    public class SourceSettingsData
    {
        /// <summary>
        /// Seeds the three list properties so callers can Add to them at once; the string
        /// properties stay null until set. A setter can still replace any list with null, so code
        /// reading reassigned instances should not assume the lists are non-null.
        /// </summary>
        public SourceSettingsData()
        {
            this.DownloaderImageUrls = new List<string>();
            this.UpdateImageUrls = new List<string>();
            this.PinToDesktopApplicationIds = new List<string>();
        }

        public virtual string ProductName { get; set; }

        public virtual string FaqUrl { get; set; }

        public virtual string GameNotFoundImageUrl { get; set; }

        public virtual string AboutText { get; set; }

        public virtual string SystemInfoReportText { get; set; }

        /// <summary>
        /// Nullable, so it has three states: true, false, or null when no value was given. Code
        /// testing it has to handle null, for example with GetValueOrDefault(), which turns null
        /// into false.
        /// </summary>
        public virtual bool? TermsOfServiceEnabled { get; set; }

        public virtual string TermsOfServiceUrl { get; set; }

        public virtual string ContactUsUrl { get; set; }

        public virtual string DefaultGameIconUrl { get; set; }

        public virtual string UninstallIconUrl { get; set; }

        public virtual string GameIntroVideoUrl { get; set; }

        /// <summary>
        /// List&lt;string&gt; checks neither order nor uniqueness, so URLs keep insertion order and
        /// the same URL can appear twice.
        /// </summary>
        public virtual List<string> DownloaderImageUrls { get; set; }

        public virtual List<string> UpdateImageUrls { get; set; }

        /// <summary>
        /// Holds identifier strings only; SourceSettingsData30 adds PinToDesktopApplications with
        /// full ApplicationShortDetails31 entries, and nothing in either class keeps the two lists
        /// in step.
        /// </summary>
        public virtual List<string> PinToDesktopApplicationIds { get; set; }

        public virtual string GeneralControlsLandscapeImageUrl { get; set; }

        public virtual string GeneralControlsPortraitImageUrl { get; set; }

        public virtual string InstallationLeftCornerIconUrl { get; set; }

        public virtual string InstallationTaskbarIconUrl { get; set; }

        public virtual string SpeedUpEmulatorOptimizationInfoUrl { get; set; }

        public virtual string GameCompatibilityOptimizationInfoUrl { get; set; }

        public virtual string MoreQuestionsOptimizationInfoUrl { get; set; }

        /// <summary>
        /// Plain bool, unlike TermsOfServiceEnabled, so an unset value cannot be told apart from
        /// false.
        /// </summary>
        public virtual bool UseApplicationIcon { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Performance
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Summarises a set of values as bounds, confidence figures and a list of DistributionDataItem
    /// buckets. GamingMinutesStatistics and RequestStatistics both reference it through
    /// AverageDistribution.
    /// </summary>
    public class Distribution
    {
        /// <summary>
        /// Only Data is created; numeric fields start at zero, so an untouched Distribution has Min
        /// and Max both 0 and no buckets.
        /// </summary>
        public Distribution()
        {
            this.Data = new List<DistributionDataItem>();
        }

        /// <summary>
        /// Confidence and ConfidenceParts are long, while MinConfidence and MaxConfidence below are
        /// double; no member here relates them.
        /// </summary>
        public virtual long Confidence { get; set; }

        public virtual long ConfidenceParts { get; set; }

        public virtual double Min { get; set; }

        public virtual double MinConfidence { get; set; }

        public virtual double Max { get; set; }

        public virtual double MaxConfidence { get; set; }

        /// <summary>
        /// Nothing checks that items are ordered, contiguous or non-overlapping, nor that each
        /// Start is below its End.
        /// </summary>
        public virtual List<DistributionDataItem> Data { get; set; }
    }

    /// <summary>
    /// One bucket of a Distribution. An item with Start 10.0, End 20.0 and Count 4 stores just
    /// those three numbers; whether End is inclusive is not decided by this type.
    /// </summary>
    public class DistributionDataItem
    {
        public DistributionDataItem()
        {
        }

        public virtual double Start { get; set; }

        public virtual double End { get; set; }

        public virtual long Count { get; set; }
    }

    /// <summary>
    /// Per Date, ApplicationId and ProductVersion record of minutes with count, total, mean,
    /// standard deviation and an optional distribution.
    /// </summary>
    public class GamingMinutesStatistics
    {
        public GamingMinutesStatistics()
        {
        }

        public virtual int Id { get; set; }

        public virtual DateTime Date { get; set; }

        public virtual string ApplicationId { get; set; }

        public virtual string ProductVersion { get; set; }

        /// <summary>
        /// Count and HwidCount are separate longs; nothing here requires HwidCount to be at most
        /// Count.
        /// </summary>
        public virtual long Count { get; set; }

        public virtual long HwidCount { get; set; }

        /// <summary>
        /// TotalMinutes is long here but double in GamingMinutesStatisticsSummary. Copying into the
        /// summary widens implicitly, while copying back needs an explicit cast that drops the
        /// fraction, so 12.7 becomes 12.
        /// </summary>
        public virtual long TotalMinutes { get; set; }

        /// <summary>
        /// Stored, not derived: nothing recomputes it from TotalMinutes and Count. For TotalMinutes
        /// 300 and Count 4 the quotient would be 75, but this property keeps whatever was assigned.
        /// </summary>
        public virtual double AverageMinutes { get; set; }

        public virtual double StandardDeviationMinutes { get; set; }

        /// <summary>
        /// The constructor does not create a Distribution, so this stays null unless assigned.
        /// </summary>
        public virtual Distribution AverageDistribution { get; set; }
    }

    /// <summary>
    /// Flat row pairing each figure with a MovingAverage counterpart, plus IconUrl and Title;
    /// unlike GamingMinutesStatistics it has no HwidCount and no distribution.
    /// </summary>
    public class GamingMinutesStatisticsSummary
    {
        public GamingMinutesStatisticsSummary()
        {
        }

        public virtual int Id { get; set; }

        public virtual DateTime Date { get; set; }

        public virtual string IconUrl { get; set; }

        public virtual string Title { get; set; }

        public virtual string ApplicationId { get; set; }

        public virtual string ProductVersion { get; set; }

        public virtual long Count { get; set; }

        /// <summary>
        /// MovingAverageCount is long while the other moving-average figures are double, so a
        /// fractional average assigned here has to be cast and loses its fraction.
        /// </summary>
        public virtual long MovingAverageCount { get; set; }

        public virtual double TotalMinutes { get; set; }

        public virtual double MovingAverageTotalMinutes { get; set; }

        public virtual double AverageMinutes { get; set; }

        public virtual double MovingAverageAverageMinutes { get; set; }

        public virtual double StandardDeviationMinutes { get; set; }

        public virtual double MovingAverageStandardDeviationMinutes { get; set; }
    }

    /// <summary>
    /// Request timings for one Path and Params pair within one Date and Hour, with the same count,
    /// total, mean, deviation and distribution shape as GamingMinutesStatistics.
    /// </summary>
    public class RequestStatistics
    {
        public RequestStatistics()
        {
        }

        public virtual int Id { get; set; }

        public virtual DateTime Date { get; set; }

        /// <summary>
        /// Plain int; nothing limits it to 0 through 23, so any value is stored as given.
        /// </summary>
        public virtual int Hour { get; set; }

        public virtual string Path { get; set; }

        public virtual string Params { get; set; }

        public virtual long Count { get; set; }

        public virtual double TotalMilliseconds { get; set; }

        public virtual double AverageMilliseconds { get; set; }

        public virtual double StandardDeviationMilliseconds { get; set; }

        public virtual Distribution AverageDistribution { get; set; }
    }

    /// <summary>
    /// Per-Path summary without Hour or Params, where each timing figure has a MovingAverage
    /// counterpart. Count and MovingAverageCount are long; every other figure is double.
    /// </summary>
    public class RequestStatisticsSummary
    {
        public RequestStatisticsSummary()
        {
        }

        public virtual int Id { get; set; }

        public virtual DateTime Date { get; set; }

        public virtual string Path { get; set; }

        public virtual long Count { get; set; }

        public virtual long MovingAverageCount { get; set; }

        public virtual double TotalMilliseconds { get; set; }

        public virtual double MovingAverageTotalMilliseconds { get; set; }

        public virtual double AverageMilliseconds { get; set; }

        public virtual double MovingAverageAverageMilliseconds { get; set; }

        public virtual double StandardDeviationMilliseconds { get; set; }

        public virtual double MovingAverageStandardDeviationMilliseconds { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using System.Collections.Generic;
    using Calrelio.ServiceModel.Types.Ads;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Banner form of AdUnit30. The base constructor runs before this one, so Type, ApplicationIds
    /// and Triggers are already in place, with both lists empty.
    /// </summary>
    public class AdBannerUnit30 : AdUnit30
    {
        public AdBannerUnit30()
        {
        }

        /// <summary>
        /// Required comes from ServiceStack.DataAnnotations; this class does not check it, and the
        /// string is null after construction until assigned.
        /// </summary>
        [Required]
        public virtual string Header { get; set; }

        [Required]
        public virtual string TargetUrl { get; set; }

        [Required]
        public virtual string ImageUrl { get; set; }

        /// <summary>
        /// Image size as plain ints that default to 0; nothing ties them to the image at ImageUrl.
        /// </summary>
        public virtual int ImageWidth { get; set; }

        public virtual int ImageHeight { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using Calrelio.ServiceModel.Types.Ads;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Counterpart of the Ads AdBrowserExtension, but its Id is long where that type uses int.
    /// Copying from here to there needs an explicit cast, which in the default unchecked context
    /// wraps values above int.MaxValue.
    /// </summary>
    public class AdBrowserExtension30
    {
        public AdBrowserExtension30()
        {
        }

        public virtual long Id { get; set; }

        [Required]
        public virtual string ExtensionId { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using Calrelio.ServiceModel.Types.Ads;

    /// <summary>
    /// Browser form of AdUnit30. Unlike the Ads AdBrowserUnit it has no Id, and its fields are
    /// named TargetUrl and BrowserType rather than Url and AdBrowserType, so a copy by property
    /// name between the two carries neither.
    /// </summary>
    public class AdBrowserUnit30 : AdUnit30
    {
        public AdBrowserUnit30()
        {
        }

        public virtual string TargetUrl { get; set; }

        public virtual AdBrowserType BrowserType { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Holds three Required strings, all null after construction until assigned.
    /// </summary>
    public class AdBundleOffer30
    {
        public AdBundleOffer30()
        {
        }

        [Required]
        public virtual string BundleUrl { get; set; }

        [Required]
        public virtual string BackgroundImageUrl { get; set; }

        [Required]
        public virtual string ContentHtml { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using System.Collections.Generic;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Campaign whose units are split into three typed lists, one per AdUnit30 subclass;
    /// AdCampaign31 holds units in a single base-typed list instead.
    /// </summary>
    public class AdCampaign30
    {
        /// <summary>
        /// All three lists start empty, which meets their Required markers on a fresh instance;
        /// Name does not and stays null until set.
        /// </summary>
        public AdCampaign30()
        {
            this.BrowserUnits = new List<AdBrowserUnit30>();
            this.BannerUnits = new List<AdBannerUnit30>();
            this.RichMediaOverlayUnits = new List<AdRichMediaOverlayUnit30>();
        }

        public virtual int Id { get; set; }

        [Required]
        public virtual string Name { get; set; }

        [Required]
        public virtual List<AdBrowserUnit30> BrowserUnits { get; set; }

        [Required]
        public virtual List<AdBannerUnit30> BannerUnits { get; set; }

        [Required]
        public virtual List<AdRichMediaOverlayUnit30> RichMediaOverlayUnits { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using System.Collections.Generic;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Units is List&lt;AdUnit30&gt;, so it accepts AdBannerUnit30, AdBrowserUnit30 and
    /// AdRichMediaOverlayUnit30 objects next to plain AdUnit30 ones. Reading subclass fields takes
    /// a type test such as is AdBannerUnit30, and nothing here ties the Type property to the
    /// runtime class.
    /// </summary>
    public class AdCampaign31
    {
        public AdCampaign31()
        {
            this.Units = new List<AdUnit30>();
        }

        public virtual int Id { get; set; }

        [Required]
        public virtual string Name { get; set; }

        [Required]
        public virtual List<AdUnit30> Units { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using Calrelio.ServiceModel.Types.Ads;

    /// <summary>
    /// Overlay form of AdUnit30 with the same position, size, animation, timing, content and
    /// orientation fields as the Ads AdRichMediaOverlayUnit, but no Id.
    /// </summary>
    public class AdRichMediaOverlayUnit30 : AdUnit30
    {
        public AdRichMediaOverlayUnit30()
        {
            // Starts as an empty array, not null. Arrays cannot grow, so adding an animation means
            // assigning a new array, for example one of length 1 built from the old length-0 array
            // plus the new item.
            this.Animations = new AdAnimationType[0];
        }

        public virtual AdPixelType PixelType { get; set; }

        public virtual int CenterX { get; set; }

        public virtual int CenterY { get; set; }

        public virtual int SizeX { get; set; }

        public virtual int SizeY { get; set; }

        public virtual AdAnimationType[] Animations { get; set; }

        /// <summary>
        /// Delay and Duration are ints with no unit or range enforced here; negative values are
        /// stored unchanged.
        /// </summary>
        public virtual int Delay { get; set; }

        public virtual int Duration { get; set; }

        public virtual string Content { get; set; }

        public virtual string TargetUrl { get; set; }

        public virtual AdOrientationType Orientation { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Carries DisplayEveryHours and DisplayEveryMinutes side by side, whereas the Ads
    /// AdSchedulingDetails has only minutes. Nothing here combines or normalises them, so a
    /// DisplayEveryMinutes of 90 is not carried into DisplayEveryHours.
    /// </summary>
    public class AdSchedulingDetails30
    {
        public AdSchedulingDetails30()
        {
        }

        public virtual int DisplayEveryHours { get; set; }

        public virtual int DisplayEveryMinutes { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using Calrelio.ServiceModel.Types.Ads;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// The constructor does not create SchedulingDetails, so despite its Required marker it is null
    /// on a new instance.
    /// </summary>
    public class AdTrigger30
    {
        public AdTrigger30()
        {
        }

        public virtual AdUnitTriggerType Type { get; set; }

        [Required]
        public virtual AdSchedulingDetails30 SchedulingDetails { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using System.Collections.Generic;
    using Calrelio.ServiceModel.Types.Ads;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Base class of the three Api30 unit types. Its constructor runs before theirs, so
    /// ApplicationIds and Triggers are non-null empty lists in every freshly built subclass
    /// instance.
    /// </summary>
    public class AdUnit30
    {
        public AdUnit30()
        {
            this.ApplicationIds = new List<string>();
            this.Triggers = new List<AdTrigger30>();
        }

        [Required]
        public virtual AdUnitTypes Type { get; set; }

        /// <summary>
        /// Unlike Triggers it carries no Required marker, though the constructor still gives it an
        /// empty list.
        /// </summary>
        public virtual List<string> ApplicationIds { get; set; }

        [Required]
        public virtual List<AdTrigger30> Triggers { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using System;
    using System.Collections.Generic;
    using Calrelio.ServiceModel.Types.Admin;
    using Calrelio.ServiceModel.Types.Api30.Application;

    /// <summary>
    /// Full description of one application: text, rating, counts, media URLs, flags, categories,
    /// screen orientation and optional downloader video placement. ContinuePlaying30 lists this
    /// full type, while ApplicationShortDetails30 carries a subset under the same names.
    /// </summary>
    public class ApplicationDetails30
    {
        /// <summary>
        /// Creates the four lists only; DownloaderVideoOptions and the strings stay null, and
        /// UpdatedAt holds default(DateTimeOffset) until set.
        /// </summary>
        public ApplicationDetails30()
        {
            this.Categories = new List<Category30>();
            this.BannerUrls = new List<string>();
            this.VideoUrls = new List<string>();
            this.ScreenshotUrls = new List<string>();
        }

        public virtual string Id { get; set; }

        /// <summary>
        /// decimal rather than double, so a rating such as 4.1 is stored exactly; moving it into a
        /// double needs an explicit cast.
        /// </summary>
        public virtual decimal Rating { get; set; }

        public virtual string Title { get; set; }

        public virtual string Description { get; set; }

        public virtual string ShortDescription { get; set; }

        public virtual string Publisher { get; set; }

        public virtual string Version { get; set; }

        public virtual DateTimeOffset UpdatedAt { get; set; }

        public virtual long InstallCount { get; set; }

        /// <summary>
        /// InstallCount and DownloadSize are long with no unit given here; both default to 0, which
        /// cannot be told apart from an assigned zero.
        /// </summary>
        public virtual long DownloadSize { get; set; }

        public virtual List<Category30> Categories { get; set; }

        public virtual string IconUrl { get; set; }

        public virtual string ThumbnailUrl { get; set; }

        public virtual string LogoUrl { get; set; }

        public virtual string FeatureUrl { get; set; }

        public virtual string BackgroundUrl { get; set; }

        public virtual List<string> BannerUrls { get; set; }

        public virtual List<string> VideoUrls { get; set; }

        public virtual List<string> ScreenshotUrls { get; set; }

        public virtual bool NeedGoogleAccount { get; set; }

        public virtual bool UseGooglePlay { get; set; }

        public virtual bool IsDisabled { get; set; }

        public virtual bool IsGraphicsCustomized { get; set; }

        public virtual ScreenOrientationType ScreenOrientation { get; set; }

        public virtual DownloaderVideo DownloaderVideoOptions { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using Calrelio.ServiceModel.Types.Api30.Application;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Links an application id to an EmulatorOption; KeyBindings is not created by the constructor
    /// and stays null until assigned.
    /// </summary>
    public class ApplicationKeyBindings30
    {
        public ApplicationKeyBindings30()
        {
        }

        [Required]
        public virtual string ApplicationId { get; set; }

        public virtual EmulatorOption KeyBindings { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using System.Collections.Generic;

    /// <summary>
    /// Smaller view of ApplicationDetails30 that shares nine property names and types with it (Id
    /// through IsGraphicsCustomized), so a copy by property name carries all nine and drops the
    /// rest.
    /// </summary>
    public class ApplicationShortDetails30
    {
        public ApplicationShortDetails30()
        {
            this.Categories = new List<Category30>();
        }

        public virtual string Id { get; set; }

        public virtual decimal Rating { get; set; }

        public virtual string Title { get; set; }

        public virtual string Publisher { get; set; }

        public virtual long InstallCount { get; set; }

        public virtual List<Category30> Categories { get; set; }

        public virtual string IconUrl { get; set; }

        public virtual string ThumbnailUrl { get; set; }

        public virtual bool IsGraphicsCustomized { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    /// <summary>
    /// Five-field view with no constructor and no collections; InstallCount is long?, so a missing
    /// count is null rather than 0. The Admin ApplicationShortDetails has the same five names and
    /// types.
    /// </summary>
    public class ApplicationShortDetails31
    {
        public virtual string Id { get; set; }

        public virtual string IconUrl { get; set; }

        public virtual string Title { get; set; }

        public virtual string Publisher { get; set; }

        public virtual long? InstallCount { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Order is a plain long; nothing here sorts by it, prevents two categories sharing a value, or
    /// checks that ParentId matches an existing Id.
    /// </summary>
    public class Category30
    {
        public Category30()
        {
        }

        public virtual string Id { get; set; }

        public virtual string ParentId { get; set; }

        public virtual string Name { get; set; }

        public virtual string Description { get; set; }

        public virtual string BackgroundImageUrl { get; set; }

        public virtual long Order { get; set; }

        public virtual bool IsActive { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    /// <summary>
    /// A single flag, false when unset.
    /// </summary>
    public class CheckAdBundleOfferResult30
    {
        public CheckAdBundleOfferResult30()
        {
        }

        public virtual bool HasOffer { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using System.Collections.Generic;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Lists full ApplicationDetails30 entries tagged with a ContinuePlayingKind; the list starts
    /// empty.
    /// </summary>
    public class ContinuePlaying30
    {
        public ContinuePlaying30()
        {
            this.Applications = new List<ApplicationDetails30>();
        }

        public virtual ContinuePlayingKind Kind { get; set; }

        [Required]
        public virtual List<ApplicationDetails30> Applications { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    /// <summary>
    /// Flat single-language entry; the Admin FeaturedApplication instead keeps Description,
    /// BannerUrl and LogoUrl per Language in its Localizations and has no Title.
    /// </summary>
    public class FeaturedApplication30
    {
        public FeaturedApplication30()
        {
        }

        public virtual string Id { get; set; }

        public virtual string Title { get; set; }

        public virtual string Description { get; set; }

        public virtual string BannerUrl { get; set; }

        public virtual string LogoUrl { get; set; }

        public virtual long Order { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using System.Collections.Generic;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Groups featured entries, per-category lists, continue-playing entries, and one
    /// RandomPlayedApplication together with the entries listed as similar to it.
    /// </summary>
    public class GameCenterApplications30
    {
        public GameCenterApplications30()
        {
            this.FeaturedApplications = new List<FeaturedApplication30>();
            // Uses the default string comparer, which is ordinal and case-sensitive, so keys
            // Action and action are distinct. Add with an existing key throws ArgumentException
            // while the indexer overwrites, and a null key throws ArgumentNullException.
            this.CategoriesApplications = new Dictionary<string, List<ApplicationShortDetails30>>();
            this.ContinuePlayingApplications = new List<ApplicationShortDetails30>();
            this.SimilarToRandomPlayedApplications = new List<ApplicationShortDetails30>();
        }

        [Required]
        public virtual List<FeaturedApplication30> FeaturedApplications { get; set; }

        [Required]
        public virtual Dictionary<string, List<ApplicationShortDetails30>> CategoriesApplications { get; set; }

        [Required]
        public virtual List<ApplicationShortDetails30> ContinuePlayingApplications { get; set; }

        /// <summary>
        /// The one property here without Required and not set by the constructor, so it is null
        /// unless assigned; SimilarToRandomPlayedApplications still starts as an empty list either
        /// way.
        /// </summary>
        public virtual ApplicationShortDetails30 RandomPlayedApplication { get; set; }

        [Required]
        public virtual List<ApplicationShortDetails30> SimilarToRandomPlayedApplications { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using System.Collections.Generic;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Two independent Category30 lists; nothing checks for overlap, so a category can appear in
    /// both.
    /// </summary>
    public class GameCenterCategories30
    {
        public GameCenterCategories30()
        {
            this.GameCategories = new List<Category30>();
            this.DiscoveryCategories = new List<Category30>();
        }

        [Required]
        public virtual List<Category30> GameCategories { get; set; }

        [Required]
        public virtual List<Category30> DiscoveryCategories { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Version and changelog are both plain strings; nothing here parses or renders the changelog.
    /// </summary>
    public class ReleaseNotes30
    {
        public ReleaseNotes30()
        {
        }

        public virtual string Version { get; set; }

        public virtual string ChangelogMarkdown { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using System.Collections.Generic;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// The suggestions list starts empty and, being a List&lt;string&gt;, may hold duplicates.
    /// </summary>
    public class SearchSuggestions30
    {
        public SearchSuggestions30()
        {
            this.Suggestions = new List<string>();
        }

        public virtual string Typeahead { get; set; }

        public virtual List<string> Suggestions { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Version is a string, so ordering versions requires parsing it first: compared as strings,
    /// 10.0 sorts before 9.0. IsMandatory defaults to false.
    /// </summary>
    public class ServerVersionDetails30
    {
        public ServerVersionDetails30()
        {
        }

        public virtual string Version { get; set; }

        public virtual string DownloadUrl { get; set; }

        public virtual string DownloadUrlX86 { get; set; }

        public virtual bool IsMandatory { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30
{
    using System.Collections.Generic;
    using Calrelio.ServiceModel.Types;

    /// <summary>
    /// The base constructor runs first, so on a new instance all four lists, the three inherited
    /// and PinToDesktopApplications, are empty and non-null.
    /// </summary>
    public class SourceSettingsData30 : SourceSettingsData
    {
        public SourceSettingsData30()
        {
            this.PinToDesktopApplications = new List<ApplicationShortDetails31>();
        }

        public virtual List<ApplicationShortDetails31> PinToDesktopApplications { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30.Application
{
    using System.Collections.Generic;

    /// <summary>
    /// Video URL with location and size as ints, all 0 until set; nothing checks that Width and
    /// Height are positive.
    /// </summary>
    public class DownloaderVideo
    {
        public DownloaderVideo()
        {
        }

        public virtual string VideoUrl { get; set; }

        public virtual int LocationX { get; set; }

        public virtual int LocationY { get; set; }

        public virtual int Width { get; set; }

        public virtual int Height { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30.Application
{
    using System.Collections.Generic;

    /// <summary>
    /// Container for six kinds of key bindings, each in its own list, plus two optional size
    /// values.
    /// </summary>
    public class EmulatorOption
    {
        /// <summary>
        /// All six lists start empty; the two size properties are int? and start null, which lets a
        /// reader tell no size from a size of 0.
        /// </summary>
        public EmulatorOption()
        {
            this.KeyBindingSwipes = new List<KeyBindingSwipe>();
            this.KeyBindingTaps = new List<KeyBindingTap>();
            this.KeyBindingsJoy = new List<KeyBindingsJoy>();
            this.KeyBindingsTilt = new List<KeyBindingsTilt>();
            this.KeyBindingsMultiTouch = new List<KeyBindingsMultiTouch>();
            this.KeyBindingCameraControls = new List<KeyBindingCameraControls>();
        }

        public virtual List<KeyBindingSwipe> KeyBindingSwipes { get; set; }

        public virtual List<KeyBindingTap> KeyBindingTaps { get; set; }

        public virtual List<KeyBindingsJoy> KeyBindingsJoy { get; set; }

        public virtual List<KeyBindingsTilt> KeyBindingsTilt { get; set; }

        public virtual List<KeyBindingsMultiTouch> KeyBindingsMultiTouch { get; set; }

        public virtual List<KeyBindingCameraControls> KeyBindingCameraControls { get; set; }

        public virtual int? KeyBindingsSizeH { get; set; }

        public virtual int? KeyBindingsSizeW { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30.Application
{
    /// <summary>
    /// Key, point, per-axis sensitivity and area size; the sensitivities are double while every
    /// other number is int.
    /// </summary>
    public class KeyBindingCameraControls
    {
        public KeyBindingCameraControls()
        {
        }

        public virtual string Key { get; set; }

        public virtual string Description { get; set; }

        public virtual int X { get; set; }

        public virtual int Y { get; set; }

        public virtual double SensitivityX { get; set; }

        public virtual double SensitivityY { get; set; }

        public virtual int AreaWidth { get; set; }

        public virtual int AreaHeight { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30.Application
{
    /// <summary>
    /// Four direction keys, a point and a Radius; nothing here checks that the keys differ or that
    /// Radius is positive.
    /// </summary>
    public class KeyBindingsJoy
    {
        public KeyBindingsJoy()
        {
        }

        public virtual string KeyUp { get; set; }

        public virtual string KeyDown { get; set; }

        public virtual string KeyLeft { get; set; }

        public virtual string KeyRight { get; set; }

        public virtual int X { get; set; }

        public virtual int Y { get; set; }

        public virtual int Radius { get; set; }

        public virtual string Description { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30.Application
{
    /// <summary>
    /// All four members are strings, including HoldType and MultiTouchType, so no allowed set of
    /// values is enforced by the type.
    /// </summary>
    public class KeyBindingsMultiTouch
    {
        public KeyBindingsMultiTouch()
        {
        }

        public virtual string Description { get; set; }

        public virtual string HoldType { get; set; }

        public virtual string Key { get; set; }

        public virtual string MultiTouchType { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30.Application
{
    /// <summary>
    /// Same four direction keys, point and description as KeyBindingsJoy, without Radius.
    /// </summary>
    public class KeyBindingsTilt
    {
        public KeyBindingsTilt()
        {
        }

        public virtual string KeyDown { get; set; }

        public virtual string KeyLeft { get; set; }

        public virtual string KeyRight { get; set; }

        public virtual string KeyUp { get; set; }

        public virtual int X { get; set; }

        public virtual int Y { get; set; }

        public virtual string Description { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30.Application
{
    /// <summary>
    /// Properties are declared X1, X2, Y1, Y2, so the first point is (X1, Y1) and the second (X2,
    /// Y2); read them by name, not by declaration order.
    /// </summary>
    public class KeyBindingSwipe
    {
        public KeyBindingSwipe()
        {
        }

        public virtual string Key { get; set; }

        public virtual string Description { get; set; }

        public virtual int X1 { get; set; }

        public virtual int X2 { get; set; }

        public virtual int Y1 { get; set; }

        public virtual int Y2 { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Api30.Application
{
    /// <summary>
    /// One key bound to one point, with a description.
    /// </summary>
    public class KeyBindingTap
    {
        public KeyBindingTap()
        {
        }

        public virtual string Key { get; set; }

        public virtual string Description { get; set; }

        public virtual int X { get; set; }

        public virtual int Y { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Id plus a width and height held as SizeX and SizeY, both 0 until set.
    /// </summary>
    public class AdBannerSize
    {
        public AdBannerSize()
        {
        }

        public virtual int Id { get; set; }

        public virtual int SizeX { get; set; }

        public virtual int SizeY { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Entity banner with no constructor and an int Id; its Banner-prefixed fields hold what
    /// AdBannerUnit30 holds under Header, ImageUrl, TargetUrl, ImageWidth and ImageHeight.
    /// </summary>
    public class AdBannerUnit
    {
        public virtual int Id { get; set; }

        [Required]
        public virtual string BannerHeader { get; set; }

        [Required]
        public virtual string BannerImageUrl { get; set; }

        public virtual int BannerSizeX { get; set; }

        public virtual int BannerSizeY { get; set; }

        [Required]
        public virtual string BannerUrl { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    using ServiceStack.DataAnnotations;

    public class AdBrowserExtension
    {
        public AdBrowserExtension()
        {
        }

        public virtual int Id { get; set; }

        [Required]
        public virtual string ExtensionId { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// No constructor; Url is null until set despite its Required marker.
    /// </summary>
    public class AdBrowserUnit
    {
        public virtual int Id { get; set; }

        public virtual AdBrowserType AdBrowserType { get; set; }

        [Required]
        public virtual string Url { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    using System.Collections.Generic;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Campaign entity owning AdUnit entries, an optional AdTargeting and a list of int source
    /// settings ids.
    /// </summary>
    public class AdCampaign
    {
        /// <summary>
        /// AdUnits and SourceSettingsIds start empty; AdTargeting stays null until set, so readers
        /// have to handle a campaign with no targeting.
        /// </summary>
        public AdCampaign()
        {
            this.AdUnits = new List<AdUnit>();
            this.SourceSettingsIds = new List<int>();
        }

        public virtual int Id { get; set; }

        [Required]
        public virtual string Name { get; set; }

        public virtual bool IsDisabled { get; set; }

        public virtual List<AdUnit> AdUnits { get; set; }

        public virtual AdTargeting AdTargeting { get; set; }

        /// <summary>
        /// List&lt;int&gt; allows repeats, so the same id can appear twice unless the writer
        /// prevents it.
        /// </summary>
        public virtual List<int> SourceSettingsIds { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Entity form of the overlay unit: the fields of AdRichMediaOverlayUnit30 plus an int Id, with
    /// Animations likewise starting as an empty array.
    /// </summary>
    public class AdRichMediaOverlayUnit
    {
        public AdRichMediaOverlayUnit()
        {
            this.Animations = new AdAnimationType[0];
        }

        public virtual int Id { get; set; }

        public virtual AdPixelType PixelType { get; set; }

        public virtual int CenterX { get; set; }

        public virtual int CenterY { get; set; }

        public virtual int SizeX { get; set; }

        public virtual int SizeY { get; set; }

        public virtual AdAnimationType[] Animations { get; set; }

        public virtual int Delay { get; set; }

        public virtual int Duration { get; set; }

        public virtual string Content { get; set; }

        public virtual string TargetUrl { get; set; }

        public virtual AdOrientationType Orientation { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Only DisplayEveryMinutes, an int that defaults to 0.
    /// </summary>
    public class AdSchedulingDetails
    {
        public AdSchedulingDetails()
        {
        }

        public virtual int DisplayEveryMinutes { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    /// <summary>
    /// AdCampaignId is a plain int; assigning this object to an AdCampaign's AdTargeting does not
    /// set it, and AdTargetingSettings starts null.
    /// </summary>
    public class AdTargeting
    {
        public AdTargeting()
        {
        }

        public virtual int Id { get; set; }

        public virtual int AdCampaignId { get; set; }

        public virtual AdTargetingSettings AdTargetingSettings { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    using System.Collections.Generic;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Only a list of source strings, which starts empty.
    /// </summary>
    public class AdTargetingSettings
    {
        public AdTargetingSettings()
        {
            this.Sources = new List<string>();
        }

        public virtual List<string> Sources { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    using System.Collections.Generic;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Unit entity with a UnitType and three optional payload references; nothing here requires
    /// exactly one payload to be set or matches it to UnitType.
    /// </summary>
    public class AdUnit
    {
        public AdUnit()
        {
            this.AdUnitTriggers = new List<AdUnitTrigger>();
            this.ApplicationIds = new List<string>();
        }

        public virtual int Id { get; set; }

        /// <summary>
        /// Plain int; adding a unit to an AdCampaign's AdUnits list does not set it.
        /// </summary>
        public virtual int AdCampaignId { get; set; }

        public virtual AdUnitTypes UnitType { get; set; }

        public virtual bool IsDisabled { get; set; }

        public virtual AdBrowserUnit AdBrowserUnit { get; set; }

        public virtual AdBannerUnit AdBannerUnit { get; set; }

        public virtual AdRichMediaOverlayUnit AdRichMediaOverlayUnit { get; set; }

        public virtual List<AdUnitTrigger> AdUnitTriggers { get; set; }

        public virtual List<string> ApplicationIds { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    /// <summary>
    /// AdUnit plus the campaign's name and disabled flag and a HasNonStandardDimension flag; the
    /// base constructor gives it the same empty lists as AdUnit.
    /// </summary>
    public class AdUnitSummary : AdUnit
    {
        public AdUnitSummary()
        {
        }

        public virtual string AdCampaignName { get; set; }

        public virtual bool AdCampaignIsDisabled { get; set; }

        public virtual bool HasNonStandardDimension { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Ads
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Trigger entity with its own Id, an AdUnitId, type, schedule and disabled flag;
    /// AdSchedulingDetails is null until assigned, and adding the trigger to an AdUnit's list does
    /// not set AdUnitId.
    /// </summary>
    public class AdUnitTrigger
    {
        public AdUnitTrigger()
        {
        }

        public virtual int Id { get; set; }

        public virtual int AdUnitId { get; set; }

        public virtual AdUnitTriggerType TriggerType { get; set; }

        public virtual AdSchedulingDetails AdSchedulingDetails { get; set; }

        public virtual bool IsDisabled { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Admin
{
    /// <summary>
    /// No constructor, so every member is null until set; InstallCount is long?, keeping null apart
    /// from 0.
    /// </summary>
    public class ApplicationShortDetails
    {
        public virtual string Id { get; set; }

        public virtual string IconUrl { get; set; }

        public virtual string Title { get; set; }

        public virtual string Publisher { get; set; }

        public virtual long? InstallCount { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Admin
{
    using System.Collections.Generic;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Id here is a Required string; Localizations may hold two entries with the same Language,
    /// since the list does not check.
    /// </summary>
    public class FeaturedApplication
    {
        public FeaturedApplication()
        {
            this.Localizations = new List<FeaturedApplicationLocalization>();
        }

        [Required]
        public virtual string Id { get; set; }

        public virtual long Order { get; set; }

        public virtual bool IsDisabled { get; set; }

        [Required]
        public virtual List<FeaturedApplicationLocalization> Localizations { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Admin
{
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Id is long and not marked Required, so a new entry has Id 0 until assigned; the four strings
    /// start null.
    /// </summary>
    public class FeaturedApplicationLocalization
    {
        public virtual long Id { get; set; }

        [Required]
        public virtual string Language { get; set; }

        [Required]
        public virtual string Description { get; set; }

        [Required]
        public virtual string BannerUrl { get; set; }

        [Required]
        public virtual string LogoUrl { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Admin
{
    using System.Collections.Generic;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Holds only the Grids list, which starts empty.
    /// </summary>
    public class FrontendSettings
    {
        public FrontendSettings()
        {
            this.Grids = new List<GridSettings>();
        }

        [Required]
        public virtual List<GridSettings> Grids { get; set; }
    }
}

namespace Calrelio.ServiceModel.Types.Admin
{
    /// <summary>
    /// One grid of the store's front end, listed in FrontendSettings.Grids.
    /// </summary>
    public class GridSettings
    {
    }
}
