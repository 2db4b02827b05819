// The search box: rows chosen in the autocomplete become tokens in the search container.
$(function () {
    var input = $("#searchInput");
    var separator = $("[name=separator]").val();
    var rows = [];

    function addToken(row) {
        rows.push(row);
        $("<span>").text(row.labelShort + separator).insertBefore(input).click(function () {
            rows.splice(rows.indexOf(row), 1);
            $(this).remove();
        });
    }
    $.each(JSON.parse($("[name=selectedAutocompleteRows]").val()), function (i, row) { addToken(row); });

    input.autocomplete({
        source: function (request, response) {
            // "secondlevel" drills down from the row chosen last.
            var acRows = request.term == "secondlevel" ? rows.slice(-1) : rows;
            $.getJSON("/Search/GetBrandsAndCategories", { term: request.term, acRows: JSON.stringify(acRows) }, response);
        },
        focus: function () { return false; },
        select: function (event, ui) {
            addToken(ui.item);
            input.val("");
            // After the menu has closed, so that the drill-down rows show.
            setTimeout(function () { input.autocomplete("search", "secondlevel"); });
            return false;
        }
    }).autocomplete("instance")._renderItem = function (ul, item) {
        return $("<li>").append($("<div>").text(item.category + ": " + item.label)).appendTo(ul);
    };

    $("#searchForm").submit(function () {
        $("[name=search]").val($("#searchContainer").text() + input.val());
        $("[name=selectedAutocompleteRows]").val(JSON.stringify(rows));
    });
});
