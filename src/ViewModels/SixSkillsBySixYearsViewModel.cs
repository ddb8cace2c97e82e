/*
 * Reached from the menu, this view model shows nothing of its own. Its InitializeAsync builds a
 * ContentPageListing of titled page sources, anew on each visit, and hands it to the listing page
 * as that page's navigation parameter.
 */
using ObviDor.Models;
using ObviDor.ViewModels.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObviDor.ViewModels
{
    public class SixSkillsBySixYearsViewModel : ViewModelBase
    {
        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);

            // Like LiteracyByAgeViewModel: a fixed listing of the six skills, forwarded at once.
            var content = new List<ContentPageSource>();
            content.Add(new ContentPageSource("Print Motivation", "https://btr.example/six-skills-by-six-years/print-motivation/"));
            content.Add(new ContentPageSource("Phonological Awareness", "https://btr.example/six-skills-by-six-years/phonological-awareness/"));
            content.Add(new ContentPageSource("Vocabulary", "https://btr.example/six-skills-by-six-years/vocabulary/"));
            content.Add(new ContentPageSource("Narrative Skills", "https://btr.example/six-skills-by-six-years/narrative-skills/"));
            content.Add(new ContentPageSource("Print Awareness", "https://btr.example/six-skills-by-six-years/print-awareness/"));
            content.Add(new ContentPageSource("Letter Knowledge", "https://btr.example/six-skills-by-six-years/letter-knowledge/"));

            // The current page is not Home, so NavigationService pushes the listing onto the
            // detail stack above this page. Going back from the listing therefore lands on this
            // page's own view.
            await NavigationService.NavigateToAsync<ContentListingViewModel>(new ContentPageListing("6 Skills by 6 Years", content));
        }
    }
}
