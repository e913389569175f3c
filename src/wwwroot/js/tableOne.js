//列表页通用表格：表头 td 的 data-tableOneDataName 给出每列的字段（多个字段用 - 连接），
//data-tableOneDataType 为 date 时按日期显示；查询时提交表单里每个有 id 的 input 和 select，加上 page 和 rows。
var tableOneFindUrl = null;
var tableOneActions = [];
var tableOnePage = 1;
var tableOneRows = 10;
var tableOnePageTotal = 1;

//ISO 日期文本转为 yyyy-MM-dd HH:mm:ss，空值为空串
function tableOneFormatJsonDate(val) {
    if (val == null || val === '') {
        return '';
    }
    return ('' + val).replace('T', ' ').substring(0, 19);
}

//findUrl 返回 { total, rows }；actions 为 [显示文字, 全局函数名] 的列表，函数以行的 Id 调用
function tableOne(findUrl, actions) {
    tableOneFindUrl = findUrl;
    tableOneActions = actions || [];
    $('#tableOneAddPage').off('click').on('click', function () {
        if (tableOnePage < tableOnePageTotal) {
            tableOnePage++;
            tableOneLoad();
        }
    });
    $('#tableOneReducePage').off('click').on('click', function () {
        if (tableOnePage > 1) {
            tableOnePage--;
            tableOneLoad();
        }
    });
    tableOneSearchBtn();
}

function tableOneSearchBtn() {
    tableOnePage = 1;
    tableOneLoad();
}

function tableOneLoad() {
    var data = { page: tableOnePage, rows: tableOneRows };
    $('#tableOne_div_head_form').find('input[id], select[id]').each(function () {
        data[this.id] = $(this).val();
    });
    var columns = $('#tableOne_thead td[data-tableOneDataName]').map(function () {
        return { name: $(this).attr('data-tableOneDataName'), type: $(this).attr('data-tableOneDataType') };
    }).get();
    $.post(tableOneFindUrl, data, function (d) {
        var tbody = document.getElementById('tableOne_tbody');
        while (tbody.firstChild) {
            tbody.removeChild(tbody.firstChild);
        }
        for (var i = 0; i < d.rows.length; i++) {
            var row = d.rows[i];
            var tr = document.createElement('tr');
            tr.id = row.Id;
            tableOneCell(tr).textContent = (tableOnePage - 1) * tableOneRows + i + 1;
            for (var c = 0; c < columns.length; c++) {
                var text = $.map(columns[c].name.split('-'), function (name) {
                    return columns[c].type == 'date' ? tableOneFormatJsonDate(row[name]) : (row[name] == null ? '' : '' + row[name]);
                }).join('-');
                tableOneCell(tr).textContent = text;
            }
            if (tableOneActions.length > 0) {
                var td = tableOneCell(tr);
                for (var a = 0; a < tableOneActions.length; a++) {
                    var link = document.createElement('a');
                    link.href = 'javascript:void(0)';
                    link.style.marginRight = '8px';
                    link.textContent = tableOneActions[a][0];
                    link.onclick = tableOneAction(tableOneActions[a][1], row.Id);
                    td.appendChild(link);
                }
            }
            tbody.appendChild(tr);
        }
        tableOnePageTotal = Math.max(1, Math.ceil(d.total / tableOneRows));
        $('#tableOneRowsNum').text(d.total);
        $('#tableOnePageCount').text(tableOnePageTotal);
        $('#tableOnePageNow').text(tableOnePage);
    });
}

function tableOneCell(tr) {
    return tr.appendChild(document.createElement('td'));
}

function tableOneAction(functionName, id) {
    return function () {
        window[functionName](id);
    };
}
