//编辑页通用视图模型：data = { model, SaveUrl }，model 的每个属性为一个 ko.observable
function EditViewModel(data) {
    var self = this;
    self.model = {};
    for (var key in data.model) {
        self.model[key] = ko.observable(data.model[key]);
    }
    //新记录没有 Id
    if (!self.model.Id()) {
        self.model.Id(null);
    }

    self.save = function (after) {
        $.post(data.SaveUrl, ko.toJS(self.model), function (d) {
            layer.msg(d.message);
            if (d.success) {
                self.model.Id(d.Id);
                if (after) {
                    setTimeout(after, 1000);
                }
            }
        });
    };

    //必填项为空时不保存
    self.saveClick = function () {
        var empty = $('.textbox-f').filter(function () {
            return $(this).textbox('options').required && !$(this).textbox('getValue');
        });
        if (empty.length > 0) {
            layer.msg($(empty[0]).closest('td').prev('.grid_lbl').text() + '不可为空');
            return;
        }
        self.save();
    };

    self.saveAndCloseClick = function () {
        self.save(self.close);
    };

    self.close = function () {
        parent.closeTab();
    };
}

//把 observable 和 EasyUI 的 textbox / combobox 双向绑定，保留页面自己设的 onChange
function editBindEasyui(plugin, optionsPlugin) {
    return {
        init: function (element, valueAccessor) {
            var opts = $(element)[optionsPlugin]('options');
            var own = opts.onChange;
            opts.onChange = function (newValue, oldValue) {
                valueAccessor()(newValue);
                if (own) {
                    own.call(this, newValue, oldValue);
                }
            };
            if (valueAccessor()() == null) {
                valueAccessor()($(element)[plugin]('getValue'));
            }
        },
        update: function (element, valueAccessor) {
            var value = ko.unwrap(valueAccessor());
            $(element)[plugin]('setValue', value == null ? '' : value);
        }
    };
}
ko.bindingHandlers.textboxValue = editBindEasyui('textbox', 'textbox');
//combobox 的 onChange 由其内部的 combo 触发
ko.bindingHandlers.comboboxValue = editBindEasyui('combobox', 'combo');
