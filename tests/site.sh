#!/bin/bash
# Starts the site as the README does and uses its pages over HTTP as a browser would.
cd "$(dirname "$0")/.."
export PORT=${PORT:-8090}
site=http://127.0.0.1:$PORT
setsid bash start.sh > /tmp/webit-site.log 2>&1 &
pid=$!
trap "kill -- -$pid" EXIT
for i in $(seq 300); do kill -0 $pid || break; curl -sf -m 120 $site/Default.aspx -o /dev/null && break; sleep 1; done
passed=0 failed=0

expect() { # name, seen, wanted
    [ "$2" = "$3" ] && passed=$((passed + 1)) || { failed=$((failed + 1)); printf 'FAILED: %s\n  seen: %.300s\n  want: %s\n' "$@"; }
}
flat() { tr -d '\r\n\t' <<<"$page"; }
cells() { flat | grep -oE "$1[^<]+" | sed 's/.*>//' | paste -sd'|'; }
rows() { cells '<tr><td[^>]*>'; }
field() { flat | grep -oE "$1\" value=\"[^\"]*" | cut -d'"' -f3; }
click() { # follows the postback link that shows $1
    IFS="'" read -r _ target _ argument _ < <(flat | grep -oE "__doPostBack\([^)]*\)\">$1<" | sed "s/&#39;/'/g")
    page=$(curl -s $site/Default.aspx --data-urlencode __EVENTTARGET="$target" --data-urlencode __EVENTARGUMENT="$argument" \
        --data-urlencode __VIEWSTATE="$(field __VIEWSTATE)" --data-urlencode __EVENTVALIDATION="$(field __EVENTVALIDATION)")
}

page=$(curl -s $site/Default.aspx)
expect "Default.aspx: columns" "$(cells '<th scope="col">(<a [^>]*>)?')" "标题|状态|维护人员|紧急程度"
first="分组: 低|打印机卡纸|安装办公软件|分组: 高|邮箱无法登录"
expect "Default.aspx: first page, grouped" "$(rows)" "$first"
click 下一页
expect "pager: next page" "$(rows)" "分组: 高|服务器磁盘已满"
click 上一页
expect "pager: previous page" "$(rows)" "$first"
click 标题
expect "sort by 标题 within the groups" "$(rows)" "分组: 低|安装办公软件|打印机卡纸|分组: 高|服务器磁盘已满"

page=$(curl -s $site/Menu.aspx)
expect "Menu.aspx: the menu column in the master page's form" "$(flat | grep -c '<form [^>]*id="ctl00_form1">.*<th scope="col">带下拉菜单的标题</th>.*</form>')" 1
url='action.aspx?key=%e6%89%93%e5%8d%b0%e6%9c%ba%e5%8d%a1%e7%ba%b8'
expect "Menu.aspx: a title with its menu" "$(flat | sed "s#.*<td>\(<a href=\"$url\">\)#\1#; s#</ul>.*#</ul>#")" \
    '<a href="'$url'">打印机卡纸</a><ul><li><a href="'$url'"><img src="/images/no1.gif" alt="" />第一个菜单</a></li><li><hr /></li><li><img src="/images/no2.gif" alt="" />第二个菜单</li><li><hr /></li><li><img src="/images/no3.gif" alt="" />第三个菜单</li></ul>'

page=$(curl -s $site/Menu.aspx --data-urlencode __VIEWSTATE="$(field __VIEWSTATE)")
expect "Menu.aspx: columns after a postback" "$(flat | grep -o '<th scope' | wc -l)" 5

echo "$passed passed, $failed failed"
[ $failed = 0 ] || { cat /tmp/webit-site.log; exit 1; }
